/*
 * Holds an owner's address, phone, name and ownerId as plain settable strings, with no validation
 * or other logic.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_OwnerEntity
    {
        public string address
        {
            get;
            set;
        }

        public string phone
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public string ownerId
        {
            get;
            set;
        }
    }
}
