/*
 * Maps a goods category row through SqlSugar, with each category pointing to its parent through
 * CategoryPID and carrying its ancestry as IDPath and NamePath strings. Every mapped setter
 * compares the new value with the current one, and only on a change passes the property name and
 * old value to SetValueCall before storing the new value. LstChildren is excluded from mapping and
 * holds a child list in memory only.
 */
using System;
using System.Collections.Generic;

namespace WELVOLIN.Models
{
	[Serializable]
	[SqlSugar.SugarTable("WELVOLIN_Goods_Category")]
    public class WELVOLIN_Goods_Category : BaseEntity
	{
		#region Model
		private string _CategoryID;
		private string _CategoryPID;
		private string _CategoryName;
		private int _IsEnable;
		private int _IsDelete;
		private string _IDPath;
		private string _NamePath;
		/// <summary>
		/// This field is not loaded or saved by SqlSugar and stays null until the LstChildren
		/// setter assigns it.
		/// </summary>
		private List<WELVOLIN_Goods_Category> lstChildren;

		/// <summary>
		/// 分类ID
		/// Desc:分类ID
		/// Default:0
		/// Nullable:False
		/// </summary>		
            [SqlSugar.SugarColumn(IsPrimaryKey =true)]
		public string CategoryID
		{
			set{
				// String != compares contents, so assigning an equal string does not call
				// SetValueCall.
				if(_CategoryID!=value){ 
				// This call runs before the assignment so SetValueCall receives the old value;
				// swapping the two lines would pass the new one instead.
				this.SetValueCall("CategoryID",_CategoryID);
				_CategoryID = value;
				}
				}
			get{return _CategoryID;}
		}
		/// <summary>
		/// 上级分类ID
		/// Desc:上级分类ID
		/// Default:0
		/// Nullable:False
		/// </summary>		
		public string CategoryPID
		{
			set{
				if(_CategoryPID!=value){ 
				this.SetValueCall("CategoryPID",_CategoryPID);
				_CategoryPID = value;
				}
				}
			get{return _CategoryPID;}
		}
		/// <summary>
		/// 分类名称
		/// Desc:分类名称
		/// Default:0
		/// Nullable:False
		/// </summary>		
		public string CategoryName
		{
			set{
				if(_CategoryName!=value){ 
				this.SetValueCall("CategoryName",_CategoryName);
				_CategoryName = value;
				}
				}
			get{return _CategoryName;}
		}
		/// <summary>
		/// 是否启用1启用，0不启用
		/// Desc:是否启用1启用，0不启用
		/// Default:0
		/// Nullable:False
		/// </summary>		
		public int IsEnable
		{
			set{
				if(_IsEnable!=value){ 
				this.SetValueCall("IsEnable",_IsEnable);
				_IsEnable = value;
				}
				}
			get{return _IsEnable;}
		}
		/// <summary>
		/// 删除状态(1正常,-1删除)
		/// Desc:删除状态(1正常,-1删除)
		/// Default:0
		/// Nullable:False
		/// </summary>		
		public int IsDelete
		{
			set{
				if(_IsDelete!=value){ 
				this.SetValueCall("IsDelete",_IsDelete);
				_IsDelete = value;
				}
				}
			get{return _IsDelete;}
		}
		/// <summary>
		/// ID路径
		/// Desc:ID路径
		/// Default:0
		/// Nullable:False
		/// </summary>		
		public string IDPath
		{
			set{
				if(_IDPath!=value){ 
				this.SetValueCall("IDPath",_IDPath);
				_IDPath = value;
				}
				}
			get{return _IDPath;}
		}
		/// <summary>
		/// 名称路径
		/// Desc:名称路径
		/// Default:0
		/// Nullable:False
		/// </summary>		
		public string NamePath
		{
			set{
				if(_NamePath!=value){ 
				this.SetValueCall("NamePath",_NamePath);
				_NamePath = value;
				}
				}
			get{return _NamePath;}
		}

        /// <summary>
        ///  sqlsugar
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public List<WELVOLIN_Goods_Category> LstChildren
        {
            // This is a plain get/set with no SetValueCall, so replacing the child list is not
            // reported the way changes to the mapped properties are.
            get => lstChildren;
            set => lstChildren = value;
        }
		#endregion
	}
}
