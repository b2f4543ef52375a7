/*
 * Clears the hotkeys and resets cell highlights during editing. The clear handler follows the save
 * flow: off the UI thread it calls WeightScale.ClearHotkey. Only if that succeeds does it pass
 * null to weightScaleBll.SaveHotKey for model.ID, reload, show a tip, rebind the grid and close
 * the form. Grid_EditingControlShowing undoes the LightBlue set during formatting for the cells
 * that match the value being edited.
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
using WELVOLIN.POS.Helpers;
using System.Threading;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using System.Collections.Concurrent;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.SvrApi.HPYapi;
using WELVOLIN.Bll;

namespace WELVOLIN.POS.Forms.Settings
{
	public partial class FrmWeightHotkey : WELVOLIN.Controls.Forms.FrmTemp1
	{
		private void btnClear_Btn_Click(object sender, EventArgs e)
		{
			btnClear_Btn.Enabled = false;
			ThreadPool.QueueUserWorkItem(m =>
			{
				try
				{
					if (WeightScale.ClearHotkey(model.WeightScaleIP, model.WeightScalePort))
					{
						object x = null;
						// this.Invoke blocks until the UI thread has run the delegate, so the grid
						// is unbound before SaveHotKey and LoadHotKeys run.
						this.Invoke(new Action(() =>
						{
							x = grdHotkey.DataSource;
							grdHotkey.DataSource = null;
						}));
						var v = weightScaleBll.SaveHotKey(model.ID, null);
						if (v.Code == WELVOLIN.Utils.ResultCode.Success)
						{
							LoadHotKeys();
							ControlHelper.ThreadInvokerControl(this, () =>
							{
								FrmTips.ShowTipsSuccess(this, "清除成功!");
							});
						}
						else
						{
							ControlHelper.ThreadInvokerControl(this, () =>
							{
								FrmTips.ShowTipsError(this, "清除失败(" + v.ErrorMsg + ")");
							});
						}
						this.Invoke(new Action(() => grdHotkey.DataSource = x));
					}
					else
					{
						ControlHelper.ThreadInvokerControl(this, () =>
						{
							FrmTips.ShowTipsError(this, "清除失败");
						});
					}
					ControlHelper.ThreadInvokerControl(this, () =>
					{
						this.Close();
					});
				}
				catch (Exception ex)
				{
					// Unlike the save handler, an exception here is only logged: no tip is shown
					// and the clear button stays disabled.
					LogFactory.DBLoger.Write("保存称重码热键出错", ex.ToString(), Helpers.Common.LoginUser.UseName);
				}
			});
		}

		/// <summary>
		/// When an editor opens on column 2 (product code) or column 3 (hotkey index), the
		/// highlight on the matching cells is reset to the grid's default back colour. When
		/// cell.Value is null, no cells are matched.
		/// </summary>
		void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			var view = sender as DataGridView;
			var cell = view.CurrentCell;
			// Columns other than 2 and 3 leave the colours unchanged.
			if (cell.ColumnIndex == 2)
			{
				var m = grdHotkey.Tag as AttributeHelper;
				m.ExcuteObjectAttr(p =>
				{
					return cell.Value != null && p.GoodsCode == cell.Value.ToString();
				}, (p, v) =>
				{
					v.Style.BackColor = view.DefaultCellStyle.BackColor;
				});
			}
			else if (cell.ColumnIndex == 3)
			{
				var m = grdHotkey.Tag as AttributeHelper;
				m.ExcuteObjectAttr(p =>
				{
					// The match is done on text, so HotKeyIndex 3 matches a cell showing "3" but
					// not "03".
					return cell.Value != null && p.HotKeyIndex.ToString() == cell.Value.ToString();
				}, (p, v) =>
				{
					v.Style.BackColor = view.DefaultCellStyle.BackColor;
				});
			}
		}
	}


}
