/*
 * Maps one WELVOLIN_HotKey row through SqlSugar, holding a form name, a sort order, an action
 * name, an action key and a key value under an integer ID. Each setter reports the property name
 * and the previous value to SetValueCall only when the value changes.
 */
using System;
namespace WELVOLIN.Models
{
	[Serializable]
    [SqlSugar.SugarTable("WELVOLIN_HotKey")]
    public class WELVOLIN_HotKey : BaseEntity
    {
		private int _ID;
        /// <summary>
        /// SqlSugar treats ID as an identity column whose value the database assigns on insert.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey =true,IsIdentity =true)]
		public int ID
		{
		    get{ return _ID;}
			set
			{
			    if( _ID != value)
                {
					SetValueCall("ID",_ID);
					_ID = value;
			     }	
			}
		}
		private string _FrmName;
		public string FrmName
		{
		    get{ return _FrmName;}
			set
			{
			    if( _FrmName != value)
                {
					SetValueCall("FrmName",_FrmName);
					_FrmName = value;
			     }	
			}
		}
		private int? _Sort;
		public int? Sort
		{
		    get{ return _Sort;}
			set
			{
			    // This is a lifted int? comparison: two nulls count as equal, while null against a
			    // number counts as a change, so setting null to 0 calls SetValueCall.
			    if( _Sort != value)
                {
					SetValueCall("Sort",_Sort);
					_Sort = value;
			     }	
			}
		}
		private string _ActionName;
		public string ActionName
		{
		    get{ return _ActionName;}
			set
			{
			    if( _ActionName != value)
                {
					SetValueCall("ActionName",_ActionName);
					_ActionName = value;
			     }	
			}
		}
		private string _ActionKey;
		public string ActionKey
		{
		    get{ return _ActionKey;}
			set
			{
			    if( _ActionKey != value)
                {
					SetValueCall("ActionKey",_ActionKey);
					_ActionKey = value;
			     }	
			}
		}
		private string _KeyValue;
		public string KeyValue
		{
		    get{ return _KeyValue;}
			set
			{
			    if( _KeyValue != value)
                {
					SetValueCall("KeyValue",_KeyValue);
					_KeyValue = value;
			     }	
			}
		}
    }
}
