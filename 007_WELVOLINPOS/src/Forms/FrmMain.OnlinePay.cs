/*
 * Starts the online pay worker and prints product labels for the main POS form.
 * StartOnlinePayThread calls StopOnlinePay and then retries login while the form is visible. After
 * a successful login it hands the login result to RunOnlinePay on a background thread. Small
 * static helpers test pay-list entries for IsVer zero, and setBulk copies cart quantities back
 * onto order details. PrintOrderLabel prints labels for the current order's goods and reports the
 * outcome through ThreadInvokerControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using global::WELVOLIN.Controls;
using WELVOLIN.Common;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using SqlSugar;
using global::WELVOLIN.Common.Loger;
using global::WELVOLIN.Common.Printer;
using global::WELVOLIN.Controls.Forms;
using global::WELVOLIN.POS.Properties;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : FrmBase
    {

        private void StartOnlinePayThread()
        {
            // With no logged-in user there is no phone number to log in with, so nothing is
            // started.
            if (Helpers.Common.LoginUser == null)
            {
                return;
            }
            Helpers.Common.StopOnlinePay();
            // Hiding the form ends the loop; a failed login or an exception waits one second
            // before the next try.
            while (Visible)
            {
                try
                {
                    var entity = APIHelper.Login(Helpers.Common.LoginUser.UserPhone, "", true, null);
                    if (entity.code == LoginSuccessCode)
                    {
                        // A background thread does not keep the process alive, and returning here
                        // ends the retry loop after one successful start.
                        var thread = new Thread(() => RunOnlinePay(entity));
                        thread.IsBackground = true;
                        thread.Start();
                        return;
                    }
                    Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(GetType(), "自动登录出错！", ex);
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Pay entries with IsVer equal to zero pass; IsMacthSuccess and both "2" variants apply
        /// the identical test.
        /// </summary>
        private static bool IsCartPay(WELVOLIN_Order_PayList p)
        {
            return p.IsVer == 0;
        }

        private static bool IsMacthSuccess(WELVOLIN_Order_PayList p)
        {
            return p.IsVer == 0;
        }

        private static void OrderDetailsChange(WELVOLIN_Order_Detail p)
        {
            p.Identify = DBOperationType.Update;
        }

        private static bool IsCartPay2(WELVOLIN_Order_PayList p)
        {
            return p.IsVer == 0;
        }

        private static bool IsMacthSuccess2(WELVOLIN_Order_PayList p)
        {
            return p.IsVer == 0;
        }

        private static void OrderDetailsChange2(WELVOLIN_Order_Detail p)
        {
            p.Identify = DBOperationType.Update;
        }

        private static void setBulk(ShopingCartItemEntity p)
        {
            WELVOLIN_Order_Detail entity;

            // The cast is unchecked, so a DataSource that is not an order detail throws
            // InvalidCastException.
            entity = (WELVOLIN_Order_Detail)p.DataSource;
            // Details still marked Insert keep their values; any other detail takes the cart
            // quantity.
            if (entity.Identify == DBOperationType.Insert)
            {
                return;
            }
            entity.SaleNum = p.Num;
            // A five-character code such as "12345" keeps its GoodsMoney, while "123456" has it
            // set to zero.
            if (entity.GoodsCode.Length == 5)
            {
                return;
            }
            entity.GoodsMoney = 0M;
        }

        private void PrintOrderLabel()
        {
            try
            {
                List<KeyValuePair<string, LabelPrintItem>> list;
                bool flag;
                var prints = new List<string>();

                foreach (var orderDetail in m_currentOrder.LstDetails)
                {
                    // No-code goods are skipped, and so are codes printed earlier in this run, so
                    // repeated lines of one product print once.
                    if (orderDetail.GoodsCode == NoCodeGoodsCode)
                    {
                        continue;
                    }

                    if (prints.Contains(orderDetail.GoodsCode))
                    {
                        continue;
                    }

                    // The unit falls back to GoodsUnit when the goods' measurement unit is empty.
                    // The price uses Price_unit_Old when it has a value, otherwise the line price,
                    // formatted with GoodsPriceFormats.
                    list = Helpers.Common.GetLabelPrintItem(orderDetail.GoodsCode, orderDetail.GoodsName, "", string.IsNullOrEmpty(orderDetail.Goods.Measurement_unit) ? orderDetail.GoodsUnit : orderDetail.Goods.Measurement_unit, "", "", ((orderDetail.Goods.Price_unit_Old.HasValue ? orderDetail.Goods.Price_unit_Old.Value : orderDetail.GoodsPrice)).ToString(GoodsPriceFormats), Helpers.Common.LoginUser.UseName);
                    flag = WELVOLIN.POS.Helpers.Common.CurrentLabelPrinter.DoPrint(list, 1);
                    // The first failed print stops the loop, and later goods are not printed.
                    if (!flag)
                    {
                        break;
                    }
                    prints.Add(orderDetail.GoodsCode);
                }

                // A logging error is swallowed, so it cannot turn a finished print into a failure
                // tip.
                try
                {
                    LogFactory.DBLoger.Write("打印", "商品标签", Helpers.Common.LoginUser.UseName, null);
                }
                catch
                {

                }

                ControlHelper.ThreadInvokerControl(this, delegate
                {
                    // The printer status is read after printing, and a non-zero status is appended
                    // to the failure text.
                    if (WELVOLIN.POS.Helpers.Common.CurrentLabelPrinter.CheckPrinterStatus() == 0)
                    {
                        ShowTips("商品标签打印成功！");
                    }
                    else
                    {
                        ShowTips("标签打印失败：" + WELVOLIN.POS.Helpers.Common.CurrentLabelPrinter.CheckPrinterStatus());
                    }
                });

            }
            catch (Exception ex)
            {
                // Any exception while printing is shown as a failure tip with its message.
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    ShowTips("标签打印失败：" + ex.Message);
                });
            }
        }
    }
}
