/*
 * Maps one row of the WELVOLIN_Log table through SqlSugar: a database-generated ID, log text,
 * time, action and user as strings, and an integer IsSaveCloud that starts at 0. Every setter
 * follows the same order. It compares new and stored values, calls the inherited SetValueCall with
 * a numbered text from GetText and the old value only on a difference, then assigns the field.
 */
using System;
using System.Text;
using SqlSugar;

namespace WELVOLIN.Models
{
    [SugarTable("WELVOLIN_Log")]
    [Serializable()]
    public class WELVOLIN_Log : BaseEntity
    {
        private int _ID;
        /// <summary>
        /// Primary key and identity, so ID is filled by the database on insert.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    SetValueCall(GetText(214), _ID);
                }
                _ID = value;
            }
        }
        private string _LogText;
        public string LogText
        {
            get
            {
                return _LogText;
            }
            set
            {
                if (_LogText != value)
                {
                    SetValueCall(GetText(1138), _LogText);
                }
                _LogText = value;
            }
        }
        private string _LogTime;
        /// <summary>
        /// Stored as a string with no format check, so ordering by this column sorts text, not
        /// times.
        /// </summary>
        public string LogTime
        {
            get
            {
                return _LogTime;
            }
            set
            {
                if (_LogTime != value)
                {
                    SetValueCall(GetText(1156), _LogTime);
                }
                _LogTime = value;
            }
        }
        private string _LogAction;
        public string LogAction
        {
            get
            {
                return _LogAction;
            }
            set
            {
                if (_LogAction != value)
                {
                    SetValueCall(GetText(1174), _LogAction);
                }
                _LogAction = value;
            }
        }
        private string _LogUser;
        public string LogUser
        {
            get
            {
                return _LogUser;
            }
            set
            {
                if (_LogUser != value)
                {
                    SetValueCall(GetText(1196), _LogUser);
                }
                _LogUser = value;
            }

        }
        /// <summary>
        /// Starts at 0, so assigning 0 to a new instance matches the field and makes no
        /// SetValueCall.
        /// </summary>
        private int _IsSaveCloud = 0;
        public int IsSaveCloud
        {
            get
            {
                return _IsSaveCloud;
            }
            set
            {
                // Integer compare; any int, not just 0 or 1, is accepted.
                if (_IsSaveCloud != value)
                {
                    SetValueCall(GetText(1214), _IsSaveCloud);
                }
                _IsSaveCloud = value;
            }

        }

        /// <summary>
        /// Copy of the other entity's lookup: the number goes to StringTable and the result is cast
        /// to string.
        /// </summary>
        internal static string GetText(int index)
        {
            return (string)StringTable.GetString(index);
        }
    }
}
