/*
 * Saves the edited weigh-code hotkeys. _lstC is first written to the scale at the model's IP and
 * port. Only if the scale accepts it is _lstC2 saved under model.ID through weightScaleBll and the
 * list reloaded. The work runs on a thread-pool thread, and each control access goes back to the
 * form through ControlHelper.ThreadInvokerControl.
 */
using System;
using System.Windows.Forms;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls.IrregularForm;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using System.Threading;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.SvrApi.HPYapi;
using WELVOLIN.Bll;
using WELVOLIN.Models.Settings;
using WELVOLIN.Controls.Data;

namespace WELVOLIN.POS.Forms.Settings
{
	public partial class FrmWeightHotkey : WELVOLIN.Controls.Forms.FrmTemp1
	{
		private void btnSave_Btn_Click(object sender, EventArgs e)
		{
			// The button is disabled before queuing, so repeated clicks cannot start a second
			// save; only the catch path enables it again.
			btnSave_Btn.Enabled = false;
			ThreadPool.QueueUserWorkItem(m =>
			{
				try
				{
					if (WeightScale.SetHotkey(_lstC, model.WeightScaleIP, model.WeightScalePort))
					{
						object x = null;
						ControlHelper.ThreadInvokerControl(this, () =>
						{
							// The grid stays unbound while SaveHotKey and LoadHotKeys run, and x
							// keeps the old source so it can be bound again.
							x = grdHotkey.DataSource;
							grdHotkey.DataSource = null;
						});
						var v = weightScaleBll.SaveHotKey(model.ID, _lstC2);
						if (v.Code == WELVOLIN.Utils.ResultCode.Success)
						{
							LoadHotKeys();
							ControlHelper.ThreadInvokerControl(this, () =>
							{
								FrmTips.ShowTipsSuccess(this, "保存成功!");
							});
						}
						else
						{
							ControlHelper.ThreadInvokerControl(this, () =>
							{
								FrmTips.ShowTipsError(this, "保存失败(" + v.ErrorMsg + ")");
							});
						}
						ControlHelper.ThreadInvokerControl(this, () =>
						{
							grdHotkey.DataSource = x;
						});
					}
					else
					{
						ControlHelper.ThreadInvokerControl(this, () =>
						{
							FrmTips.ShowTipsError(this, "保存失败");
						});
					}
					// The form closes after both a failed and a successful scale write; only an
					// exception leaves it open.
					ControlHelper.ThreadInvokerControl(this, () =>
					{
						this.Close();
					});
				}
				catch (Exception ex)
				{
					// Errors are logged and shown, and the button is enabled again so the user can retry.
					LogFactory.DBLoger.Write("保存称重码热键出错", ex.ToString(), Helpers.Common.LoginUser.UseName);
					ControlHelper.ThreadInvokerControl(this, () =>
					{
						FrmTips.ShowTipsError(this, "保存失败");
						btnSave_Btn.Enabled = true;
					});
				}
			}); 
		}
	}
}
