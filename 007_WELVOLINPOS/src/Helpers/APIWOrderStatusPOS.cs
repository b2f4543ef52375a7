/*
 * Declares order status codes as plain enum constants.
 */
namespace WELVOLIN.POS.Helpers
{
    public enum APIWOrderStatusPOS
    {
        confirm = 1,
        deliver = 2,
        /// <summary>
        /// These are constant expressions, so done is 4 and cancel is 8.
        /// </summary>
        done = 3 + 1,
        cancel = 3 + 4 + 1,
    }
}
