/*
 * Plain data class for a user record: string fields, including an ownerId and a password, plus an
 * int status, all public and settable with no checks.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_User
    {
        public string id
        {
            get;
            set;
        }
        public string ownerId
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string phone
        {
            get;
            set;
        }
        /// <summary>
        /// Kept exactly as assigned; nothing in this class hashes or masks it.
        /// </summary>
        public string password
        {
            get;
            set;
        }
        public string createTime
        {
            get;
            set;
        }
        public int status
        {
            get;
            set;
        }
    }
}
