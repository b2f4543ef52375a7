/*
 * Maps the WELVOLIN_UserInfo table to a SqlSugar entity keyed by UseID, holding password, name,
 * phone, creation time and an integer state. Each mapped setter follows one pattern: if the
 * incoming value differs, SetValueCall receives the property name and the old value, and then the
 * field is overwritten. Equal assignments do nothing. The Shifts reference is left out of the
 * mapping.
 */
using System;

using SqlSugar;

namespace WELVOLIN.Models
{
    //用户表
    [Serializable, SugarTable("WELVOLIN_UserInfo")]
    public class WELVOLIN_UserInfo : BaseEntity
    {
        private string _UseID;
        [SugarColumn(IsPrimaryKey = true)]
        public string UseID
        {
            get { return _UseID; }
            set
            {
                // The call comes before the assignment so SetValueCall gets the value being
                // replaced; swapping the two lines would hand it the new value instead.
                if (_UseID != value)
                {
                    SetValueCall("UseID", _UseID);
                    _UseID = value;
                }
            }
        }
        private string _UsePassword;

        public string UsePassword
        {
            get { return _UsePassword; }
            set
            {
                if (_UsePassword != value)
                {
                    SetValueCall("UsePassword", _UsePassword);
                    _UsePassword = value;
                }
            }
        }

        private string _UseName;

        public string UseName
        {
            get { return _UseName; }
            set
            {
                if (_UseName != value)
                {
                    SetValueCall("UseName", _UseName);
                    _UseName = value;
                }
            }
        }
        private string _UserPhone;

        public string UserPhone
        {
            get { return _UserPhone; }
            set
            {
                if (_UserPhone != value)
                {
                    SetValueCall("UserPhone", _UserPhone);
                    _UserPhone = value;
                }
            }
        }
        private DateTime? _UserCreateTime;

        public DateTime? UserCreateTime
        {
            get { return _UserCreateTime; }
            set
            {
                // On DateTime? the comparison is lifted: null against null counts as equal and is
                // skipped, while null to a date or a date to null triggers the call.
                if (_UserCreateTime != value)
                {
                    SetValueCall("UserCreateTime", _UserCreateTime);
                    _UserCreateTime = value;
                }
            }
        }
        private int _UserState;

        public int UserState
        {
            get { return _UserState; }
            set
            {
                if (_UserState != value)
                {
                    SetValueCall("UserState", _UserState);
                    _UserState = value;
                }
            }
        }
        /// <summary>
        /// IsIgnore keeps SqlSugar from binding a column to this property, and its auto setter
        /// never calls SetValueCall.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public WELVOLIN_Shifts Shifts { get; set; }
    }
}
