/*
 * Declares two independent order-status enums: request members use distinct powers of two, while
 * response members use small integers, including negative ones.
 */
namespace WELVOLIN.POS.Helpers
{
    public enum APIWOrderStatusRequest
    {
        confirm = 1,
        confirmed = 2,
        delivering = 4,
        done = 8,
        cancel = 16,
    }
    public enum APIWOrderStatusResponse
    {
        deleted = -3,
        invalid =-2,
        manuallyCancel=-1,
        noPay=0,
        noConfirm=1,
        deliverying=2,
        complete=3,
        confirmed=10
    }
}
