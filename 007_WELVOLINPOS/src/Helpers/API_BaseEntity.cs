/*
 * Base holder of the code and msg strings inherited by response types.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_BaseEntity
    {
        public string code { get; set; }
        public string msg { get; set; }
    }
}
