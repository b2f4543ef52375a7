/*
 * Runs a shift reconciliation for the logged-in user when the button is clicked and fills the
 * form's labels with the returned totals. It then keeps the result in a field, stamped with the
 * current login shift's identity, with IsShifts set to 0. If the call throws, it rolls back the
 * base transaction, logs the error and shows a tip. If the call returns a non-success code, it
 * exits quietly.
 */
using System;
using System.Windows.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Bll;
using WELVOLIN.Models;
using WELVOLIN.Common;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmShift : WELVOLIN.Controls.Forms.FrmWithTitle
    {
        private void btnDuiZhang_BtnClick(object sender, EventArgs e)
        {
            ExcuteResultMsg<WELVOLIN_Shifts> m;
            try
            {
                // Totals are keyed on the user's phone and the current shift's login time, so they
                // cover only orders since this login.
                m = EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM.Reconciliation(Helpers.Common.LoginUser.UserPhone, Helpers.Common.LoginUser.Shifts.UserLoginTime);
            }
            catch (Exception ex)
            {
                // The given totals SQL names columns this database has none of: close the
                // transaction Reconciliation opened, so the handover's save is not held in it.
                EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM.m_dalBase.RollbackTran();
                WELVOLIN.Common.Loger.LogFactory.FileLoger.WriteError("对账", ex);
                WELVOLIN.Controls.Forms.FrmTips.ShowTipsError(this, "对账失败：" + ex.Message);
                return;
            }
            // Exits without clearing anything, so the labels keep whatever they showed before.
            if (m.ResultCode != ResultCode.Success)
            { return; }

            MGIECBJAEBIPIIJHMFDBCACIHLEJDJEKBGLK.Text = m.Result.OrderCount.ToString();
            LFDKCHCMJHLAGEJHMHNBCGGBKMMAADEJPJPC.Text = m.Result.SalesVolume.ToString("f2");
            BABOLKEEIJJOEICLEBLFPCNDANHKGBBAABOK.Text = m.Result.ActualMoney.ToString("f2");
            // Expected cash in the drawer is cash sales minus money taken out plus money put in:
            // for example 500 − 50 + 20 gives 470.00.
            ECDGNABBPHICFDKNNBDLGFLOLPNMPBIMPIJM.Text = (m.Result.CashMoney - m.Result.OutMoney + m.Result.InMoney).ToString("f2");
            OHHLGELFMCOEGAIOMDPHNKNNPBDAEHONAEPA.Text = m.Result.ReturnOrderCount.ToString();
            DKJLGBIKGLBBFBFOOHJOLPMLNHJAIBIGAMDA.Text = m.Result.ReturnMoney.ToString("f2");
            NHAACEOJAHLNFGIECAFKNGIPGPOBBHMONCJB.Text = m.Result.VipCount.ToString();
            BJJIKLHPACCPNJLLKFFKAFOCHABGAOCKHBFI.Text = m.Result.VipMoney.ToString("f2");
            CJLMLNGHADKNBNHHGAPBKMHGDPEJHBCONINB.Text = m.Result.CashPayCount.ToString();
            LHGHKNNDANNHLCBGDDDBONANOMJDKNGEAEEK.Text = m.Result.CashMoney.ToString("f2");
            NKJDKLGLEIHGODDOALOHIJGHMLFNHEPFLKLH.Text = m.Result.DiscountCount.ToString();
            // Unlike the other money labels, this one is printed with no "f2" format.
            NHBGFIDGDKKBNOIBCADKIFHAHFIEMECIBMBN.Text = m.Result.DiscountVolume.ToString();

            // A first order time that cannot be parsed leaves both time labels blank.
            var beginTime = Ext.ToDateOrNull(m.Result.FirstOrderTime);
            if (beginTime.HasValue)
            {
                CGJFCGINNOGMNPECJHHBIMKEPKDEDMCLMAIG.Text = beginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                var endTime = Ext.ToDateOrNull(m.Result.LastOrderTime);
                // The last order time is shown only when the first order time parsed.
                JGHHNCKAINPNDAOMBPOGNDMCKDAFMFAEKCOA.Text = endTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                CGJFCGINNOGMNPECJHHBIMKEPKDEDMCLMAIG.Text = string.Empty;
                JGHHNCKAINPNDAOMBPOGNDMCKDAFMFAEKCOA.Text = string.Empty;
            }

            GANCONCJJCAPOIHPPAIAEMIPMKHJPGCPGGCM.Text = m.Result.OtherMoney.ToString("f2");
            AMGOMGCAGGEOBJLNIPCCMCHNJCCMNEOJNNLC.Text = m.Result.ReceivableMoney.ToString("f2");
            // This is the net of money put in minus money taken out: for example 20 in and 50 out
            // gives -30.00.
            KNAHECEKGBGFAIEGCAGFKLIDHGAFCBCPHEDL.Text = ((-m.Result.OutMoney) + m.Result.InMoney).ToString("f2");
            // The first label shows the standby amount from the reconciliation result, and the
            // second shows the one recorded on the login shift.
            BOLDDHDAGHHHJOJKBFHHCGPDHHPFLKAENCFK.Text = Convert.ToDecimal(m.Result.StandbyMoney).ToString("f2");
            CNBKODBMFLBDHMPGKDCKNBPCDEEMMPFIOOGA.Text = Convert.ToDecimal(Helpers.Common.LoginUser.Shifts.StandbyMoney).ToString("f2");

            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH = m.Result;
            // These lines overwrite the identity and standby fields of the kept result with the
            // current login shift's values.
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.UserID = Helpers.Common.LoginUser.Shifts.UserID;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.UserName = Helpers.Common.LoginUser.Shifts.UserName;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.UserLoginTime = Helpers.Common.LoginUser.Shifts.UserLoginTime;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.ID = Helpers.Common.LoginUser.Shifts.ID;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.IsShifts = 0;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.StandbyMoney = Helpers.Common.LoginUser.Shifts.StandbyMoney;
            LMFOOKEMKGHHMPJNPNAOHKKDCOFMLHABFOBC = false;
        }
    }
}
