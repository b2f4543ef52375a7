/*
 * Closes a shift by stamping the shift record with the current time and a shifted flag, saving it,
 * updating shift data and printing. Hung-up orders may then be cleared, and LoginAndShift is
 * queued to either close the form or end the program.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms {
    public partial class FrmShift : Controls.Forms.FrmWithTitle {
        #region Init
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginAndShift() {
            FrmTips.ShowTipsInfo(null, "关班失败，还有账单没处理");
            // When Operation_ShiftToLogin is set, the form closes with an Ignore result for its
            // caller; otherwise the whole application exits and its process is killed.
            if (SystemParas.Instance.Operation_ShiftToLogin.ToBool()) {
                this.DialogResult = DialogResult.Ignore;
                this.Close();
            } else {
                Application.Exit();
                Process.GetCurrentProcess().Kill();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShiftAction() {
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.ShiftsTime = DateTime.Now.ToString();
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.IsShifts = 1;
            EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM.Update(ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH);
            Helpers.Common.UpdateShifts();
            Print();
            if (SystemParas.Instance.Operation_ShiftClearHang.ToBool()) {
                new Order2Bll().DeleteHangUP(null);
            }
            // BeginInvoke queues LoginAndShift on the form's message loop, so it runs after
            // ShiftAction has returned rather than inside it.
            this.BeginInvoke(new Action(LoginAndShift));
        }
        #endregion
    }
}
