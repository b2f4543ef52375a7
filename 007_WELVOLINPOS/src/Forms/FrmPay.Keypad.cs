/*
 * Handles entry of one tendered amount on the payment screen and its settlement. Amounts are typed
 * into lblCurrentPay either by the on-screen keypad handlers or by keyboard keys caught in
 * ProcessCmdKey. Both paths follow the same rules: the first digit replaces the shown amount, at
 * most two decimals are allowed, and minus toggles a leading sign. OK or Enter leads to Pay, which
 * checks its preconditions, adds a payment record to a copy of pg_order and decides whether the
 * order is now fully paid. It then saves the copy inside a ThreadRunExt delegate, and a scanned
 * code sends it to DoSaveOrder instead. While scan pay is selected, ProcessCmdKey leaves every key
 * to the base handling.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmPay : Controls.Forms.FrmWithTitle
    {
        /// <summary>
        /// Takes the amount in lblCurrentPay as one payment. A null strJuHeCode means a non-scan
        /// payment, recorded with IsVer 1. Any other code is handed to DoSaveOrder with the built
        /// record.
        /// </summary>
        private void Pay(string strJuHeCode = null)
        {
            decimal decPayMoney;
            decimal.TryParse(lblCurrentPay.Text, out decPayMoney);
            // An amount that does not parse also leaves decPayMoney at 0, so an empty or "-" label
            // ends here without a message.
            if (decPayMoney == 0)
            {
                return;
            }

            if (WELVOLIN.POS.Helpers.Common.NetLevel <= 1 && ucPayTypes.Tag == btnScanPay)
            {
                FrmTips.ShowTipsWarning(this, "当前网络不可用，无法使用聚合支付");
                return;
            }

            if (ucPayTypes.Tag == btnScanPay && string.IsNullOrEmpty(strJuHeCode))
            {
                FrmTips.ShowTipsWarning(this, "请扫描付款码");
                return;
            }

            // Pay is reached from Return even when ProcessCmdKey passes other keys through for a
            // finished order, so the lock is checked again here.
            if (pg_order.IsFinish == 1)
            {
                FrmTips.ShowTipsWarning(this, "订单已锁定，无法付款");
                return;
            }

            // A deep copy is made through a JSON round trip, so the payment is added to the copy
            // and not to pg_order itself.
            WELVOLIN_Order order = Json.ToJsonObject<WELVOLIN_Order>(Json.ToJson(pg_order));
            Controls.Controls.UCBtnFillet ucBtn = ucPayTypes.Tag as Controls.Controls.UCBtnFillet;

            WELVOLIN_Order_PayList pay = new WELVOLIN_Order_PayList()
            {
                OrderID = order.OrderID,
                PayUserID = WELVOLIN.POS.Helpers.Common.LoginUser.UserPhone,
                ActualMoney = Convert.ToDecimal(lblCurrentPay.Text),
                GiveChange = Convert.ToInt32(ucBtn.Tag) != 8 ? Convert.ToDecimal(lblChange.Text) : 0M,
                Identify = DBOperationType.Insert,
                IsVer = string.IsNullOrEmpty(strJuHeCode) ? 1 : 0,
                PayDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                PayType = Convert.ToInt32(ucBtn.Tag),
                ShouldMoney = Convert.ToDecimal(lblRemainPrice.Text),
                PayChannel = ucBtn.BtnText.Trim(),
                PayTypeName = ucBtn.BtnText.Trim(),
                PayUserName = WELVOLIN.POS.Helpers.Common.LoginUser.UseName,
                POSID = WELVOLIN.POS.Helpers.Common.POSID
            };

            order.LstPays.Add(pay);    //添加付款记录
            order.Pay_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            order.ActualMoney = order.ActualMoney + pay.ActualMoney;

            if (pay.PayType != 8)
            {
                order.GiveChange = order.GiveChange + pay.GiveChange;
            }

            bool blnFinish = false;
            // Change counts toward the receivable. For example, with receivable 100.00, 40 paid
            // earlier and 60 now with no change, 100.00 <= 100 finishes the order.
            if (Math.Round(order.ReceivableMoney, 2) <= order.ActualMoney + order.GiveChange)
            {
                blnFinish = true;
            }

            ControlHelper.ThreadRunExt(this, delegate ()
            {
                // The ID is assigned inside the delegate, so both the scan path and the plain save
                // get it.
                pay.OrderPayId = WELVOLIN.Utils.ID.IdWorker.Instance.nextId();    //根据单据类型创建单据编号
                if (!string.IsNullOrEmpty(strJuHeCode))
                {
                    DoSaveOrder(order, pay, blnFinish, strJuHeCode);    //扫码支付：收款、查询、确认或撤销
                    return;
                }
                // Only the plain path sets IsFinish here. The scan path passes blnFinish to
                // DoSaveOrder instead.
                order.IsFinish = blnFinish ? 1 : 0;
                var exec3 = order_bll.SaveOrder(order);
                if (exec3.Code != ResultCode.Success)
                {
                    // A failed save keeps the pay screen open and says why, as a failed scan-pay save does.
                    this.Invoke(new Action(() => FrmDialog.ShowDialog(this, "单据保存失败\n" + exec3.ErrorMsg)));
                    return;
                }
                if (blnFinish)
                {
                    // printed on the UI thread: PrintOrder reports a printer fault with a message box
                    this.Invoke(new Action(() => WELVOLIN.POS.Helpers.Common.PrintOrder(exec3.Result, "购物小票")));
                }

                // The form closes after any successful save, including a partial payment that
                // leaves blnFinish false.
                this.Invoke(new Action(() => this.Close()));
            }, null, this, true, null, 200);
        }

        private void ucKeyBorderPay1_BackspaceClick(object sender, EventArgs e)
        {
            // Backspace and OK send keystrokes that come back through ProcessCmdKey, so they share
            // the keyboard's Back and Return handling.
            // SendKeys delivers nothing under Mono's X11 driver: the key goes to ProcessCmdKey directly.
            var msg = new System.Windows.Forms.Message();
            ProcessCmdKey(ref msg, System.Windows.Forms.Keys.Back);
        }

        private void ucKeyBorderPay1_CancelClick(object sender, EventArgs e)
        {
            // Closes without saving. No payment record has been built at this point.
            this.Close();
        }

        private void ucKeyBorderPay1_MoneyClick(object sender, EventArgs e)
        {
            // A preset-amount button replaces the whole amount with its own text rather than
            // appending.
            lblCurrentPay.Text = sender.ToString();
        }

        private void ucKeyBorderPay1_NumClick(object sender, EventArgs e)
        {
            // Unlike the keyboard path, the keypad's minus and dot ignore blnClickDot and edit the
            // current text directly.
            if (sender.ToString().Equals("-"))
            {
                if (lblCurrentPay.Text.StartsWith("-"))
                {
                    lblCurrentPay.Text = lblCurrentPay.Text.Substring(1);
                }
                else
                {
                    lblCurrentPay.Text = "-" + lblCurrentPay.Text;
                }

                return;
            }

            if (sender.ToString().Equals("."))
            {
                if (lblCurrentPay.Text.IndexOf(".") > -1)
                {
                    return;
                }

                // An empty amount gets "0." so the result still parses as a number.
                if (string.IsNullOrEmpty(lblCurrentPay.Text))
                {
                    lblCurrentPay.Text += "0.";
                }
                else
                {
                    lblCurrentPay.Text += ".";
                }

                return;
            }

            // While blnClickDot is false, the first digit replaces whatever amount is shown, and
            // later digits append.
            if (!blnClickDot)
            {
                lblCurrentPay.Text = sender.ToString();
                blnClickDot = true;
                return;
            }

            decimal decMoney;
            decimal.TryParse(lblCurrentPay.Text, out decMoney);
            // The cap is tested before appending, so "10000" can still become "100000". After
            // that, 100000 fails the test and no more digits are added.
            if (decMoney < 100000)
            {
                if (lblCurrentPay.Text.IndexOf(".") > -1)
                {
                    // The substring starts at the dot, so "12.3" gives ".3" of length 2 and
                    // accepts a digit to make "12.34". ".34" has length 3 and stops further
                    // digits.
                    if (lblCurrentPay.Text.Substring(lblCurrentPay.Text.IndexOf(".")).Length < 3)
                    {
                        lblCurrentPay.Text += sender.ToString();
                    }
                }
                else
                {
                    lblCurrentPay.Text += sender.ToString();
                }
            }
        }

        private void ucKeyBorderPay1_OKClick(object sender, EventArgs e)
        {
            // With scan pay selected, Enter belongs to the code box, which holds the focus.
            if (ucPayTypes.Tag == btnScanPay)
            {
                // The Enter is routed through txtCode's KeyDown handler rather than ProcessCmdKey,
                // which does nothing of its own while scan pay is selected.
                textBox1_KeyDown(txtCode, new KeyEventArgs(Keys.Return));
                return;
            }
            var msg = new System.Windows.Forms.Message();
            ProcessCmdKey(ref msg, System.Windows.Forms.Keys.Return);
        }

        /// <summary>
        /// Mirrors the keypad rules for keyboard keys and for the keystrokes sent by Backspace and
        /// OK. Every branch ends in base.ProcessCmdKey, so its result is returned and no key is
        /// reported as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (ucPayTypes.Tag == btnScanPay)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == System.Windows.Forms.Keys.Decimal)
            {
                // Once the order is finished, the editing keys leave the amount unchanged.
                if (Convert.ToBoolean(pg_order.IsFinish))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                // A first dot, like a first digit, discards the shown amount, so "." starts a new
                // entry as "0.".
                if (!blnClickDot)
                {
                    lblCurrentPay.Text = "0.";
                    blnClickDot = true;
                }
                else if (lblCurrentPay.Text.IndexOf(".") == -1)
                {
                    if (string.IsNullOrEmpty(lblCurrentPay.Text))
                    {
                        lblCurrentPay.Text += "0.";
                    }
                    else
                    {
                        lblCurrentPay.Text += ".";
                    }
                }
            }
            else if (keyData == System.Windows.Forms.Keys.Back)
            {
                if (Convert.ToBoolean(pg_order.IsFinish))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                if (lblCurrentPay.Text.Length > 0)
                {
                    lblCurrentPay.Text = lblCurrentPay.Text.Substring(0, lblCurrentPay.Text.Length - 1);
                }
            }
            else if (keyData == System.Windows.Forms.Keys.Subtract)
            {
                if (Convert.ToBoolean(pg_order.IsFinish))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                // A first minus starts a new entry as "-" alone, which Pay treats as zero until
                // digits follow.
                if (!blnClickDot)
                {
                    lblCurrentPay.Text = "-";
                    blnClickDot = true;
                }
                else if (lblCurrentPay.Text.StartsWith("-"))
                {
                    lblCurrentPay.Text = lblCurrentPay.Text.Substring(1);
                }
                else
                {
                    lblCurrentPay.Text = "-" + lblCurrentPay.Text;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.Return)
            {
                // Return is not gated by IsFinish here, because Pay refuses a locked order itself.
                Pay(null);
            }
            else if (keyData >= System.Windows.Forms.Keys.NumPad0 && keyData <= System.Windows.Forms.Keys.NumPad9)
            {
                if (Convert.ToBoolean(pg_order.IsFinish))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                if (!blnClickDot)
                {
                    // Keys.NumPad0 is 96 and NumPad9 is 105, so subtracting 96 gives the digit,
                    // for example NumPad7 (103) becomes 7.
                    lblCurrentPay.Text = ((int)keyData - 96).ToString();
                    blnClickDot = true;
                }
                else
                {
                    decimal decMoney;
                    decimal.TryParse(lblCurrentPay.Text, out decMoney);
                    if (decMoney < 100000)
                    {
                        // Same two-decimal and cap rule as the keypad: append when there is no
                        // dot, or when at most one digit follows it.
                        if (lblCurrentPay.Text.IndexOf(".") == -1 || lblCurrentPay.Text.Substring(lblCurrentPay.Text.IndexOf(".")).Length < 3)
                        {
                            lblCurrentPay.Text += ((int)keyData - 96).ToString();
                        }
                    }
                }
            }
            else if (keyData >= System.Windows.Forms.Keys.D0 && keyData <= System.Windows.Forms.Keys.D9)
            {
                if (Convert.ToBoolean(pg_order.IsFinish))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                if (!blnClickDot)
                {
                    // Keys.D0 is 48, so subtracting 48 gives the digit, for example D5 (53)
                    // becomes 5.
                    lblCurrentPay.Text = ((int)keyData - 48).ToString();
                    blnClickDot = true;
                }
                else
                {
                    decimal decMoney;
                    decimal.TryParse(lblCurrentPay.Text, out decMoney);
                    if (decMoney < 100000)
                    {
                        if (lblCurrentPay.Text.IndexOf(".") == -1 || lblCurrentPay.Text.Substring(lblCurrentPay.Text.IndexOf(".")).Length < 3)
                        {
                            lblCurrentPay.Text += ((int)keyData - 48).ToString();
                        }
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
