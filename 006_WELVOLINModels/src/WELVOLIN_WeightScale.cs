/*
 * Holds one weighing-scale configuration row, which SqlSugar maps to the WELVOLIN_WeightScale
 * table. Every setter compares the new value with the stored one. Only when they differ does it
 * pass the property name and the previous value to the inherited SetValueCall, and then store the
 * new value. Assigning an equal value, including null over null, makes no call.
 */
using System;

using SqlSugar;

namespace WELVOLIN.Models
{
    /// <summary>
    /// 用秤配置
    /// </summary>
    [Serializable]
    [SugarTable("WELVOLIN_WeightScale")]
    public class WELVOLIN_WeightScale : BaseEntity
    {
        private string _ID;
        /// <summary>
        /// ID is the table's primary key.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string ID { get { return _ID; } set { if (_ID != value) { SetValueCall("ID", _ID); _ID = value; } } }
        private string _WeightScaleName;
        public string WeightScaleName { get { return _WeightScaleName; } set { if (_WeightScaleName != value) { SetValueCall("WeightScaleName", _WeightScaleName); _WeightScaleName = value; } } }
        private string _WeightScaleIP;
        public string WeightScaleIP { get { return _WeightScaleIP; } set { if (_WeightScaleIP != value) { SetValueCall("WeightScaleIP", _WeightScaleIP); _WeightScaleIP = value; } } }
        private int _WeightScalePort;
        /// <summary>
        /// An int that has never been set reads as 0.
        /// </summary>
        public int WeightScalePort { get { return _WeightScalePort; } set { if (_WeightScalePort != value) { SetValueCall("WeightScalePort", _WeightScalePort); _WeightScalePort = value; } } }
        private string _WeightScaleBrand;
        public string WeightScaleBrand { get { return _WeightScaleBrand; } set { if (_WeightScaleBrand != value) { SetValueCall("WeightScaleBrand", _WeightScaleBrand); _WeightScaleBrand = value; } } }
        private string _DepartmentID;
        public string DepartmentID { get { return _DepartmentID; } set { if (_DepartmentID != value) { SetValueCall("DepartmentID", _DepartmentID); _DepartmentID = value; } } }
        private string _HotKeySize;
        /// <summary>
        /// HotKeySize and HotKeyCount are kept as strings, so callers must convert them to numbers
        /// themselves.
        /// </summary>
        public string HotKeySize { get { return _HotKeySize; } set { if (_HotKeySize != value) { SetValueCall("HotKeySize", _HotKeySize); _HotKeySize = value; } } }
        private string _HotKeyCount;
        public string HotKeyCount { get { return _HotKeyCount; } set { if (_HotKeyCount != value) { SetValueCall("HotKeyCount", _HotKeyCount); _HotKeyCount = value; } } }
    }
}
