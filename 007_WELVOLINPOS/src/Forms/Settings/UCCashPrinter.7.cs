/*
 * Saves the mainboard printer baud rate when its combo box text changes, under the
 * "ports_printExternalBaud" key through SavePara, and disposes the control's component container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 收银机票据打印机
    /// </summary>
    public partial class UCCashPrinter : UserControl
    {
        private IContainer components = null;

        #region 主板打印机波特率选择

        private UCComboBox printer_cboPrintBaud;

        private void printer_cboPrintBaud_TextChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            // SavePara only runs when the box text differs from Global.Config.PrintExternalBaud.
            if (Global.Config.PrintExternalBaud == printer_cboPrintBaud.Text)
            {
                return;
            }
            map["ports_printExternalBaud"] = printer_cboPrintBaud.Text;
            SavePara(map);
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal; when disposing is false,
            // only the base cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
