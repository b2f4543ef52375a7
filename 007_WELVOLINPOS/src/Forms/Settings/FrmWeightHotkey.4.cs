/*
 * Reacts to edits and painting of the hotkey grid's product-code column (index 2). An edited code
 * is copied onto the hotkey object held in the cell's Tag and checked against the keys of _lstC.
 * Formatting paints LightBlue every cell that the grid's AttributeHelper matches to the shown
 * code, and Grid_EditingControlShowing later resets that colour.
 */
using System;
using System.Windows.Forms;
using WELVOLIN.Bll.Settings;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Data;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls.IrregularForm;
using WELVOLIN.Models;
using WELVOLIN.Models.Settings;
using WELVOLIN.Utils;
using WELVOLIN.POS.Helpers;
using WELVOLIN.POS.Models;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using System.Collections.Concurrent;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.SvrApi.HPYapi;
using System.Drawing;
using WELVOLIN.Controls.Common;
using WELVOLIN.Bll;

namespace WELVOLIN.POS.Forms.Settings
{
	public partial class FrmWeightHotkey : WELVOLIN.Controls.Forms.FrmTemp1
	{
		private void grdHotkey_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			//商品编码修改的时候，想重复的时候判断
			if (e.ColumnIndex == 2)
			{
				//当MS行发生改变的时候
				var view = sender as DataGridView;
				var cell = view[2, e.RowIndex];
				if (cell.Value != null)
				{
					var val = cell.Value.ToString();
					var d = (WELVOLIN_WeightScaleHotKey)cell.Tag;
					// Re-entering the same code, e.g. "1001" over "1001", changes nothing; only a
					// different code updates d.
					if (!val.Equals(d.GoodsCode))
					{
						// d is updated before the duplicate check, so a duplicate code is still
						// written to the object, along with OldModify 7.
						d.GoodsCode = val;
						d.OldModify = 7;
						if (_lstC.ContainsKey(val))
						{
							FrmTips.ShowTipsError(this, "商品编码重复");
							cell.Style.ForeColor = Color.Red;
						}
						else
						{
							grdHotkey.Rows[e.RowIndex].Cells[5].Value = "编辑";
							grdHotkey.Rows[e.RowIndex].Cells[5].Tag = 7;
							_lstC[val] = d;
						}
					}
				}
			}
		}

		private void grdHotkey_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex == 2 && e.Value != null)
			{
				// The grid Tag is expected to be an AttributeHelper. An empty cell in column 2
				// is not compared.
				var m = grdHotkey.Tag as AttributeHelper;
				m.ExcuteObjectAttr(p =>
				{
					return p.GoodsCode == e.Value.ToString();
				}, (p, v) =>
				{
					v.Style.BackColor = Color.LightBlue;
				});
			}
		}
	}
}
