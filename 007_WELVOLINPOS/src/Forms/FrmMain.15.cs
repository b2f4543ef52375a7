/*
 * Runs two delayed start-up jobs on one-shot UI timers: after five seconds it loads categories
 * into the category combo box, and soon after loading it may ask for standby money, then brings
 * the main window forward.
 */
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// 加载分类
        /// </summary>
        private void LoadCategory()
        {
            Timer timer = new Timer();
            timer.Interval = 5000;
            timer.Tick += (a, b) =>
            {
                // Disabling the timer first makes this tick run once, even if the search or error
                // tip takes longer than the interval.
                timer.Enabled = false;
                var r = category.Search("1=1");
                if (r.Code == ResultCode.Success)
                {
                    List<KeyValuePair<string, string>> bindSource = new List<KeyValuePair<string, string>>();
                    foreach (var g in r.Result)
                    {
                        bindSource.Add(new KeyValuePair<string, string>(g.CategoryID, g.CategoryName));
                    }
                    // Each pair holds the category ID as key and the category name as value.
                    cbx_category.DataSource = bindSource;
                }
                else
                {
                    FrmTips.ShowTipsError(this, "读取分类信息失败," + r.ErrorMsg);
                }
            };
            timer.Enabled = true;

            Timer t = new Timer();
            // No interval is set, so the 100 ms default applies and this runs before the category
            // load.
            t.Tick += (a, b) =>
            {
                t.Enabled = false;

                if (SystemParas.Instance.Operation_StandbyMoney.ToBool())
                {
                    // A null amount means none is recorded for the current shift yet; the modal
                    // dialog blocks until it is closed.
                    if (Helpers.Common.LoginUser.Shifts.StandbyMoney == null)
                    {
                        var frm = new FrmStandbyMoney();
                        frm.ShowDialog(this);
                    }
                }
                // Runs after any dialog has closed, so the main form comes back to the front.
                ControlHelper.SetForegroundWindow(Helpers.Common.FrmMain.Handle);
            };
            t.Enabled = true;
        }
    }
}
