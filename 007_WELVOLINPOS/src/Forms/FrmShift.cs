using System;
using System.Windows.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Bll;
using WELVOLIN.Models;
using WELVOLIN.Common;
using WELVOLIN.POS.Utils;
using WELVOLIN.POS.Models;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmShift : WELVOLIN.Controls.Forms.FrmWithTitle
    {
        /// <summary>
        /// Fetches the shift totals for the logged-in user and current shift, fills the labels,
        /// then adopts the returned shift record. It returns early on any non-success result, so
        /// the labels and the held shift keep their previous values.
        /// </summary>
        private void btnDuiZhang_BtnClick(object sender, EventArgs e)
        {
            var m = EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM.Reconciliation(Session.LoginInfo.UserCode, Session.LoginInfo.Shift.ShiftCode);
            if (m.ResultCode != ResultCode.Success)
            { return; }

            MGIECBJAEBIPIIJHMFDBCACIHLEJDJEKBGLK.Text = m.Result.OrderCount.ToString();
            LFDKCHCMJHLAGEJHMHNBCGGBKMMAADEJPJPC.Text = m.Result.SaleMoney.ToString("f2");
            BABOLKEEIJJOEICLEBLFPCNDANHKGBBAABOK.Text = m.Result.FactMoney.ToString("f2");
            // The drawer cash shown is CashMoney minus ArtExtraMoney plus ArtExtraMoney_End. For
            // example, 500.00 - 20.00 + 35.00 gives 535.00.
            ECDGNABBPHICFDKNNBDLGFLOLPNMPBIMPIJM.Text = (m.Result.CashMoney - m.Result.ArtExtraMoney + m.Result.ArtExtraMoney_End).ToString("f2");
            OHHLGELFMCOEGAIOMDPHNKNNPBDAEHONAEPA.Text = m.Result.RefundOrderCount.ToString();
            DKJLGBIKGLBBFBFOOHJOLPMLNHJAIBIGAMDA.Text = m.Result.RefundMoney.ToString("f2");
            NHAACEOJAHLNFGIECAFKNGIPGPOBBHMONCJB.Text = m.Result.RechargeCount.ToString();
            BJJIKLHPACCPNJLLKFFKAFOCHABGAOCKHBFI.Text = m.Result.RechargeMoney.ToString("f2");
            CJLMLNGHADKNBNHHGAPBKMHGDPEJHBCONINB.Text = m.Result.CardCount.ToString();
            LHGHKNNDANNHLCBGDDDBONANOMJDKNGEAEEK.Text = m.Result.CardMoney.ToString("f2");
            NKJDKLGLEIHGODDOALOHIJGHMLFNHEPFLKLH.Text = m.Result.ExchangeCount.ToString();
            // Unlike the other amounts, ExchangeAmount is printed without the "f2" format.
            NHBGFIDGDKKBNOIBCADKIFHAHFIEMECIBMBN.Text = m.Result.ExchangeAmount.ToString();

            var beginTime = Ext.ToDateOrNull(m.Result.BeginTime);
            if (beginTime.HasValue)
            {
                CGJFCGINNOGMNPECJHHBIMKEPKDEDMCLMAIG.Text = beginTime.Value.ToString(Consts.Formats.DateTimeFormat);
                // EndTime is read only when BeginTime parses. endTime.Value throws if EndTime does
                // not parse.
                var endTime = Ext.ToDateOrNull(m.Result.EndTime);
                JGHHNCKAINPNDAOMBPOGNDMCKDAFMFAEKCOA.Text = endTime.Value.ToString(Consts.Formats.DateTimeFormat);
            }
            else
            {
                CGJFCGINNOGMNPECJHHBIMKEPKDEDMCLMAIG.Text = string.Empty;
                JGHHNCKAINPNDAOMBPOGNDMCKDAFMFAEKCOA.Text = string.Empty;
            }

            GANCONCJJCAPOIHPPAIAEMIPMKHJPGCPGGCM.Text = m.Result.OtherMoney.ToString("f2");
            AMGOMGCAGGEOBJLNIPCCMCHNJCCMNEOJNNLC.Text = m.Result.TotalMoney.ToString("f2");
            // This shows the net change in ArtExtraMoney, the end value minus the start value. For
            // example, -20.00 + 35.00 gives 15.00.
            KNAHECEKGBGFAIEGCAGFKLIDHGAFCBCPHEDL.Text = ((-m.Result.ArtExtraMoney) + m.Result.ArtExtraMoney_End).ToString("f2");
            BOLDDHDAGHHHJOJKBFHHCGPDHHPFLKAENCFK.Text = m.Result.StandbyMoney_End.ToString("f2");
            CNBKODBMFLBDHMPGKDCKNBPCDEEMMPFIOOGA.Text = Convert.ToDecimal(Session.LoginInfo.Shift.StandbyMoney).ToString("f2");

            // The returned result object is kept as is, and its creator, time, code and store
            // fields are then overwritten from the session's current shift.
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH = m.Result;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.CreateBy = Session.LoginInfo.Shift.CreateBy;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.CreateByName = Session.LoginInfo.Shift.CreateByName;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.CreateTime = Session.LoginInfo.Shift.CreateTime;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.ShiftCode = Session.LoginInfo.Shift.ShiftCode;
            // Status is reset to 0 whatever the service returned.
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.Status = 0;
            ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.StoreCode = Session.LoginInfo.Shift.StoreCode;
            LMFOOKEMKGHHMPJNPNAOHKKDCOFMLHABFOBC = false;
        }
    }
}
