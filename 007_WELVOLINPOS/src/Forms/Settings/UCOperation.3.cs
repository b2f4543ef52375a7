/*
 * Binds one check box to the Operation_CarType system parameter. Loading sets the box from the
 * stored value, and saving writes "1" or "0" back to SystemParas, persists and logs it, then tells
 * the main form to reset its car type.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCOperation : UserControl
    {
        private void UCOperation_Load(object sender, EventArgs e)
        {
            // Any stored value other than "1", including null, leaves the box unchecked.
            cmb_CarType.Checked = SystemParas.Operation_CarType == "1";
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<string, string> lst = new Dictionary<string, string>();
                if (cmb_CarType.Checked)
                {
                    SystemParas.Operation_CarType = "1";
                }
                else
                {
                    SystemParas.Operation_CarType = "0";
                }
                lst.Add(nameof(SystemParas.Operation_CarType), SystemParas.Operation_CarType);
                // SystemParas is already updated here, so a false result keeps the new in-memory
                // value and only skips the success tip.
                var flag = Helpers.Common.UpdateParameters(lst);
                LogFactory.DBLoger.Write("修改保存配额信息，修改的数据是：" + Utils.Json.ToJson(lst), Helpers.ExceptionSource.HZJYPOS_UI_SAVE, Helpers.Common.LoginUser.UseName);
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    if (flag == true)
                    {
                        FrmTips.ShowTipsSuccess(this.FindForm(), "修改成功！");
                    }
                });
                // This runs whether or not the save succeeded. If the host form is not FrmMain,
                // the cast gives null, and the catch shows the resulting error.
                var frm = this.FindForm() as FrmMain;
                frm.ResetCarType();
            }
            catch (Exception ex)
            {
                FrmTips.ShowTipsError(this.FindForm(), ex.Message);
            }
        }
    }
}
