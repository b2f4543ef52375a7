/*
 * Maps one WELVOLIN_GoodsFlow row through SqlSugar; each setter passes the property name and the
 * previous value to SetValueCall, but only when the new value differs.
 */
using System;
namespace WELVOLIN.Models
{
	[Serializable]
    [SqlSugar.SugarTable("WELVOLIN_GoodsFlow")]
    public class WELVOLIN_GoodsFlow : BaseEntity
    {
		private string _GoodsID;
        [SqlSugar.SugarColumn(IsPrimaryKey =true)]
		public string GoodsID
		{
		    get{ return _GoodsID;}
			set
			{
			    if( _GoodsID != value)
                {
					SetValueCall("GoodsID",_GoodsID);
					_GoodsID = value;
			     }	
			}
		}
		private int _GoodsFlow;
        /// <summary>
        /// This is the second key column, so a row is identified by the GoodsID and GoodsFlow pair
        /// rather than by GoodsID alone.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey =true)]
		public int GoodsFlow
		{
		    get{ return _GoodsFlow;}
			set
			{
			    if( _GoodsFlow != value)
                {
					SetValueCall("GoodsFlow",_GoodsFlow);
					_GoodsFlow = value;
			     }	
			}
		}
       
    }
}
