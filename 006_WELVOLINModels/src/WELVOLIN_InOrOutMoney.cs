/*
 * Maps one row of the WELVOLIN_InOrOutMoney table through SqlSugar: a database-generated integer
 * key, a user ID and name, an integer InOrOut flag, a decimal amount, a time held as a string, and
 * a remark. Each setter compares the incoming value with the stored field. Only when they differ
 * does it call the inherited SetValueCall, passing a text fetched by number through GetText and
 * the previous value. It then overwrites the field, so assigning an equal value stores it without
 * the call.
 */
using System;
using System.Text;
using SqlSugar;

namespace WELVOLIN.Models
{
    [SugarTable("WELVOLIN_InOrOutMoney")]
    [Serializable()]
    public class WELVOLIN_InOrOutMoney : BaseEntity
    {
        
        private int _id;
        /// <summary>
        /// Marked as primary key and identity, so the database is expected to assign id on insert
        /// rather than the caller.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    // The old value must be read here, before the field is overwritten on the next
                    // line; swapping the two steps would pass the new value instead.
                    SetValueCall(GetText(1010), _id);
                }
                _id = value;
            }
        }
        private string _UserID;
        public string UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // String != compares contents, so null to null or "a" to "a" skips the call, while
                // null to "" counts as a change.
                if (_UserID != value)
                {
                    SetValueCall(GetText(1018), _UserID);
                }
                _UserID = value;
            }

        }
        private string _UserName;
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                if (_UserName != value)
                {
                    SetValueCall(GetText(1034), _UserName);
                }
                _UserName = value;
            }

        }
        /// <summary>
        /// No range is enforced; any int is accepted and stored.
        /// </summary>
        private int _InOrOut;
        public int InOrOut
        {
            get
            {
                return _InOrOut;
            }
            set
            {
                if (_InOrOut != value)
                {
                    SetValueCall(GetText(1054), _InOrOut);
                }
                _InOrOut = value;
            }
        }
        private decimal _ChangeMoney;
        public decimal ChangeMoney
        {
            get
            {
                return _ChangeMoney;
            }
            set
            {
                // Decimal equality ignores scale, so changing 1.0m to 1.00m skips the call but
                // still stores the new scale.
                if (_ChangeMoney != value)
                {
                    SetValueCall(GetText(1072), _ChangeMoney);
                }
                _ChangeMoney = value;
            }
        }
        /// <summary>
        /// Kept as free text; nothing here parses or checks a time format.
        /// </summary>
        private string _ChangeTime;
        public string ChangeTime
        {
            get
            {
                return _ChangeTime;
            }
            set
            {
                if (_ChangeTime != value)
                {
                    SetValueCall(GetText(1098), _ChangeTime);
                }
                _ChangeTime = value;
            }
        }
        private string _Remark;
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                if (_Remark != value)
                {
                    SetValueCall(GetText(1122), _Remark);
                }
                _Remark = value;
            }
        }

        /// <summary>
        /// Looks the index up in StringTable and casts the result to string for SetValueCall.
        /// </summary>
        internal static string GetText(int index)
        {
            return (string)StringTable.GetString(index);
        }
    }
}
