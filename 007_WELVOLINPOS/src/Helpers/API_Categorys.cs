/*
 * Plain data classes for a category listing: a wrapper holding a time string and a list of
 * categories, and a category type whose childCategory list holds the same type, so categories can
 * nest to any depth.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    public class API_Categorys:API_BaseEntity
    {
        public string currentTime
        {
            get;
            set;
        }
        public List<API_Category> data
        {
            get;
            set;
        }
    }

    public class API_Category
    {
        public string id
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string children
        {
            get;
            set;
        }
        public int status
        {
            get;
            set;
        }
        public int isDelete
        {
            get;
            set;
        }
        /// <summary>
        /// Stays null unless a caller sets it, since nothing here creates the list.
        /// </summary>
        public List<API_Category> childCategory
        {
            get;
            set;
        }
        
    }
}
