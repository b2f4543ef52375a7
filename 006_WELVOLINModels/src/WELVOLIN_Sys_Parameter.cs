/*
 * Maps the WELVOLIN_Sys_Parameter table to a SqlSugar entity keyed by ParaCode, with name and
 * value columns. Each setter compares the new value to the stored one. Only when they differ does
 * it pass the column name and the previous value to the inherited SetValueCall, and then it stores
 * the new value.
 */
using System;

using SqlSugar;

namespace WELVOLIN.Models
{
    //系统参数
    [Serializable, SugarTable("WELVOLIN_Sys_Parameter")]
    public class WELVOLIN_Sys_Parameter : BaseEntity
    {
        private string _ParaCode;
        [SugarColumn(IsPrimaryKey = true)]
        public string ParaCode
        {
            get { return _ParaCode; }
            set
            {
                // String != compares contents, so assigning an equal string, or null over null,
                // skips both the call and the assignment.
                if (_ParaCode != value)
                {
                    SetValueCall("ParaCode", _ParaCode);
                    _ParaCode = value;
                }
            }
        }
        private string _ParaName;

        public string ParaName
        {
            get { return _ParaName; }
            set
            {
                if (_ParaName != value)
                {
                    SetValueCall("ParaName", _ParaName);
                    _ParaName = value;
                }
            }
        }
        private string _ParaValue;

        public string ParaValue
        {
            get { return _ParaValue; }
            set
            {
                if (_ParaValue != value)
                {
                    SetValueCall("ParaValue", _ParaValue);
                    _ParaValue = value;
                }
            }
        }
    }
}
