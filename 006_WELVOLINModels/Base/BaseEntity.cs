using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SqlSugar;

namespace WELVOLIN.Models
{
    /// <summary>
    /// Base of the table models: the operation mark that OrderBll reads (Identify) and the change
    /// record that BaseBll.Update turns into a partial update. Changes are recorded only between
    /// BeginRecord and EndRecord; an empty record means "update all columns".
    /// </summary>
    [Serializable]
    public class BaseEntity
    {
        private bool m_blnRecord;
        private readonly Dictionary<string, object> m_dictChanged = new Dictionary<string, object>();

        /// <summary>Insert, update or delete mark of a row held in memory.</summary>
        [SugarColumn(IsIgnore = true)]
        public DBOperationType Identify { get; set; }

        /// <summary>Property name → value before the first recorded change.</summary>
        [SugarColumn(IsIgnore = true)]
        public Dictionary<string, object> DictPropertyValueChanged { get { return m_dictChanged; } }

        /// <summary>
        /// Called by every setter. The recorded key is the calling property's name: some models
        /// pass a code instead of the column name as the first argument.
        /// </summary>
        protected void SetValueCall(string name, object oldValue, [CallerMemberName] string prop = null)
        {
            if (m_blnRecord && !m_dictChanged.ContainsKey(prop ?? name))
            {
                m_dictChanged.Add(prop ?? name, oldValue);
            }
        }

        public void BeginRecord() { m_blnRecord = true; }

        public void EndRecord() { m_blnRecord = false; }

        public void ClearRecord() { m_blnRecord = false; m_dictChanged.Clear(); }

        public void DictPropertyClear() { m_dictChanged.Clear(); }

        /// <summary>The models have no dictionary-valued columns, so the plain update path is always taken.</summary>
        public bool JudgeDictPropHasUpdateStatus(List<string> changedKeys) { return false; }
    }
}
