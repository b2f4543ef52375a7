/*
 * Handles the payment screen's events and its one-step payment path. The change amount is
 * recomputed from the received and due amounts whenever either label changes. Payment-type buttons
 * share a container whose Tag holds the currently highlighted button. FastPay works on a JSON copy
 * of the order, records a single payment for the full receivable amount, saves it and then runs
 * printing and clean-up. Other handlers attach a member, leave without settling, or keep focus on
 * one control while the form is visible.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WELVOLIN.Common.CustomerDispiay;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// ֶ֧
    /// </summary>
    public partial class FrmPay : FrmWithTitle
    {
        /// <summary>
        /// Recomputes the change shown on screen from the received and due amounts. If either
        /// label text does not parse as a decimal, the change shows 0.00.
        /// </summary>
        private void lblPayMoney_TextChanged(object sender, EventArgs e)
        {
            decimal numReceiveMoney;
            decimal numPayMoney;
            if (!decimal.TryParse(this.BGOLMBCIGNADEIHIOKILIPAELJEKFCKOGMAO.Text, out numReceiveMoney)
                || !decimal.TryParse(this.JJCLJEHMENHGEJNAOMHAJGLOMCHGHFBECDHA.Text, out numPayMoney))
            {
                this.CCOAKEPAKNGAGEEINDCOJIIFBPKAEAPEMKEB.Text = "0.00";
                return;
            }
            // Only a positive difference is shown. For example, 100 received against 85.5 due
            // gives 14.50, while 50 against 60 falls to the else branch and shows 0.00.
            decimal ZLMoney = numReceiveMoney - numPayMoney;
            if (ZLMoney > 0)
            {
                this.CCOAKEPAKNGAGEEINDCOJIIFBPKAEAPEMKEB.Text = ZLMoney.ToString("0.00");
            }
            else
            {
                this.CCOAKEPAKNGAGEEINDCOJIIFBPKAEAPEMKEB.Text = "0.00";
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Every column except the first is shown as a whole number, so the "0" format rounds
            // 12.6 to "13".
            if (e.ColumnIndex != 0)
            {
                e.Value = Convert.ToDecimal(e.Value).ToString("0");
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Pulls focus back to the same control on each tick, and any failure is ignored so
                // the timer keeps running.
                this.ActiveControl = this.GFPJPNBDFMFDJHHEDNOONDECIKOIINKNIJMM;
            }
            catch (Exception)
            {
            }
        }

        private void FrmPay_VisibleChanged(object sender, EventArgs e)
        {
            // The Enabled state follows the form's visibility, so the ticking work stops while the
            // form is hidden.
            this.JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN.Enabled = this.Visible;
        }

        private void btnPayType_BtnClick(object sender, EventArgs e)
        {
            WELVOLIN.Controls.Controls.UCBtnFillet btn = sender as WELVOLIN.Controls.Controls.UCBtnFillet;
            int payType = Convert.ToInt32(btn.Tag);
            // Buttons tagged 3, 4, 5 or 7 neither change the selection nor run any checks.
            switch (payType)
            {
                case 3:
                case 4:
                case 5:
                case 7:
                    return;
            }
            if (btn == this.KENPGMFPHEFIPONMKNFPJGOMPJLHLODBKLPJ)
            {
                // The member button is only selectable once the API login exists and reports
                // qfStatus 1; otherwise a warning is shown and the highlight stays where it was.
                if (APIHelper.apiLoginEntity == null)
                {
                    FrmTips.ShowTipsWarning(this, "Member service is not connected.");
                    return;
                }
                if (APIHelper.apiLoginEntity.qfStatus != 1)
                {
                    FrmTips.ShowTipsWarning(this, "Member service is unavailable: " + APIHelper.apiLoginEntity.qfMsg);
                    return;
                }
                decimal recv, due;
                // If more was received than is due, the received amount is lowered to the due
                // amount. This runs before the same-button check below, so it also applies when
                // the member button is pressed again.
                if (decimal.TryParse(this.BGOLMBCIGNADEIHIOKILIPAELJEKFCKOGMAO.Text, out recv) && decimal.TryParse(this.JJCLJEHMENHGEJNAOMHAJGLOMCHGHFBECDHA.Text, out due) && recv > due)
                {
                    this.BGOLMBCIGNADEIHIOKILIPAELJEKFCKOGMAO.Text = this.JJCLJEHMENHGEJNAOMHAJGLOMCHGHFBECDHA.Text;
                }
            }
            // The container's Tag remembers the selected button, so clicking the current selection
            // again does nothing.
            if (this.ABAHAIAMLEGMHHLHAMOEEFFKLFEHNKOFHMED.Tag == sender)
            {
                return;
            }
            // Assumes every child of the container is a UCBtnFillet. The clicked button gets a
            // thicker blue border and all others are reset to grey.
            foreach (WELVOLIN.Controls.Controls.UCBtnFillet b in this.ABAHAIAMLEGMHHLHAMOEEFFKLFEHNKOFHMED.Controls)
            {
                if (b == btn)
                {
                    b.RectWidth = 2;
                    b.BackColor = Color.FromArgb(73, 119, 232);
                }
                else
                {
                    b.RectWidth = 1;
                    b.BackColor = Color.FromArgb(220, 220, 220);
                }
            }
            this.ABAHAIAMLEGMHHLHAMOEEFFKLFEHNKOFHMED.Tag = btn;
        }

        /// <summary>
        /// ֱӽ֧
        /// </summary>
        /// <returns></returns>
        public bool FastPay()
        {
            // The JSON round trip gives a separate object, so the changes below do not touch the
            // form's own order unless the save succeeds and the main order is cleared.
            WELVOLIN_Order payOrder = WELVOLIN.Utils.Json.ToJsonObject<WELVOLIN_Order>(WELVOLIN.Utils.Json.ToJson(this.NPJBICDEFACGCOCEBALKPPNKHAFLPMNPFPHL));

            WELVOLIN_Order_PayList orderpay = new WELVOLIN_Order_PayList();
            orderpay.OrderID = payOrder.OrderID;
            orderpay.OrderPayId = WELVOLIN.Utils.ID.IdWorker.Instance.nextId();
            // The whole receivable amount is taken as paid and no change is given. The type and
            // name come from the OGFK… button's Tag and text.
            orderpay.ActualMoney = payOrder.ReceivableMoney;
            orderpay.GiveChange = 0;
            orderpay.Identify = DBOperationType.Insert;
            orderpay.IsVer = 1;
            orderpay.PayDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            orderpay.PayType = Convert.ToInt32(this.OGFKOOJIBFICMCLFOEJOBBOCEJKPFIGLOCKK.Tag);
            orderpay.ShouldMoney = payOrder.ReceivableMoney;
            orderpay.PayTypeName = this.OGFKOOJIBFICMCLFOEJOBBOCEJKPFIGLOCKK.BtnText.Trim();
            orderpay.PayChannel = this.OGFKOOJIBFICMCLFOEJOBBOCEJKPFIGLOCKK.BtnText.Trim();
            orderpay.PayUserID = WELVOLIN.POS.Helpers.Common.LoginUser.UserPhone;
            orderpay.POSID = WELVOLIN.POS.Helpers.Common.POSID;
            orderpay.PayUserName = WELVOLIN.POS.Helpers.Common.LoginUser.UseName;

            payOrder.LstPays.Add(orderpay);
            payOrder.Pay_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            payOrder.ActualMoney = orderpay.ActualMoney;
            payOrder.GiveChange = 0;
            payOrder.IsFinish = 1;
            WELVOLIN.POS.Helpers.Common.ShowCustomerDisplay(CustomerDispiayType.Total, payOrder.ReceivableMoney, false);

            // If the save fails, the dialog shows its message and false is returned before any
            // log, upload, print or cash-box step runs.
            var res = this.EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM.SaveOrder(payOrder);
            if (res.ResultCode != ResultCode.Success)
            {
                FrmDialog.ShowDialog(this, res.Message, "ʾ", false, true, false, true, null);
                return false;
            }

            LogFactory.DBLoger.Write("FastPay: " + WELVOLIN.Utils.Json.ToJson(orderpay), "FrmPay", WELVOLIN.POS.Helpers.Common.POSID, null);
            // The upload runs in the background, and printing does not wait for it.
            Task.Factory.StartNew(() => WELVOLIN.POS.Helpers.Common.StartUploadOrder());

            WELVOLIN.POS.Helpers.Common.PrintOrder(res.Result, "");
            if (WELVOLIN.Common.Sys.SystemParas.Instance.Print_AfterPrintOpenCashBox.ToBool())
            {
                WELVOLIN.Common.Printer.CashBox.OpenCashBox();
            }
            // The main screen's order is cleared only for normal orders; a return order stays in
            // place.
            if (payOrder.IsReturnOrder == 0)
            {
                FrmMain.ClearOrder();
            }
            return true;
        }

        private void btnAction1_BtnClick(object sender, EventArgs e)
        {
            // The text entered so far, or an empty string if there is no text box, is passed to
            // the member lookup as its starting value.
            string vipText = this.textBox1 == null ? "" : this.textBox1.Text;
            FrmVIP v = new FrmVIP(vipText);
            if (v.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // A null m_vip from an OK result is also passed on, which clears the member on both
            // the main form and this form.
            FrmMain.SetVip(v.m_vip);
            this.VIP = v.m_vip;
            if (v.m_vip != null)
            {
                if (this.textBox1 != null)
                {
                    this.textBox1.ReadOnly = true;
                    this.textBox1.Text = v.m_vip.name;
                    this.textBox1.Tag = v.m_vip.phone;
                }
            }
            else if (this.textBox1 != null)
            {
                this.textBox1.ReadOnly = false;
                this.textBox1.Text = "";
                this.textBox1.Tag = "";
            }
        }

        private void btnAction2_BtnClick(object sender, EventArgs e)
        {
            // Leaving unpaid is refused once any payment line exists on the order.
            if (this.NPJBICDEFACGCOCEBALKPPNKHAFLPMNPFPHL != null && this.NPJBICDEFACGCOCEBALKPPNKHAFLPMNPFPHL.LstPays != null && this.NPJBICDEFACGCOCEBALKPPNKHAFLPMNPFPHL.LstPays.Count > 0)
            {
                FrmTips.ShowTipsError(this, "The order already has payments.");
                return;
            }
            if (FrmDialog.ShowDialog(this, "决定不现结顾客部分货款吗？", "ʾ", true, true, false, true, null) == DialogResult.OK)
            {
                // Closing with Ignore, rather than OK or Cancel, lets the caller tell "left
                // unpaid" apart from the other results.
                this.DialogResult = DialogResult.Ignore;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // OPLK… is released only on an explicit dispose, not during finalization, before the
            // base form cleans up.
            if (disposing && this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC != null)
            {
                this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
