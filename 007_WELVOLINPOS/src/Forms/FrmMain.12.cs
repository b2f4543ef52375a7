/*
 * Order-code lookups, scale polling, weighed-item entry and offline-payment completion for the
 * main POS form. A scanned code is resolved into orders, and each order is checked against its
 * payment state. A passing order is added to the cart with a spoken prompt and an Open8700 call on
 * the configured COM port. Scale polling loops block with Thread.Sleep and stop when the shared
 * _cancelWeight flag is set. Every UI change is marshalled through Invoke or
 * ControlHelper.ThreadInvokerControl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using WELVOLIN.Common;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.DBUpdater;
using WELVOLIN.Models;
using WELVOLIN.POS.Dialogs;
using WELVOLIN.POS.Dialogs.Update;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using SqlSugar;

namespace WELVOLIN.POS.Forms
{
    using Common = WELVOLIN.POS.Helpers.Common;

    public partial class FrmMain : FrmBase
    {
        #region 检查付款状态

        /// <summary>
        /// Nothing happens when no goods are found for order.ID. Online orders with status "0" go
        /// straight to the cart. Orders with status "1" or "2" reach the cart only if no offline
        /// serial number exists for their code. Any other status string is ignored.
        /// </summary>
        private void CheckOrderCodePay(WELVOLIN_Order order)
        {
            var goodsinfo = CallbackAPI.BLL.Goods.GetGoodsInfo(order.ID);
            if (goodsinfo != null)
            {
                if (order.OfflinePay == 0)
                {
                    if (order.Status == "0") //订单未支付
                    {
                        // Invoke runs the cart update, sound and device call on the UI thread and
                        // waits for them to finish, because cboDevices and the cart controls
                        // belong to that thread.
                        Invoke(new Action(() =>
                        {
                            Common.AddNewGoods(goodsinfo);
                            string str = Properties.Resources.mt;
                            // The device number is the combo index plus one, so the first entry
                            // maps to 1 and an empty selection (-1) maps to 0.
                            PublicForm.SpeechSound(str, cboDevices.SelectedIndex + 1);   //修改为选择的声音播放（设备管理页面可直接试听）
                  
                            // The prompt text and device number are also stored on the shared
                            // Common state before the device on Common.COM is opened.
                            Common.SerialPortString = str;
                            Common.DevicesSelectedIndex = cboDevices.SelectedIndex + 1;

                            PublicForm.Open8700(Common.COM);
                        }));
                    }
                    else if (order.Status == "1" || order.Status == "2") //订单已支付或已经使用
                    {
                        // An existing serial number for this code means the order was already
                        // handled offline, so it is locked as a repetition and not added to the
                        // cart.
                        if (CallbackAPI.BLL.OfflinePaySerialNumber.IsExist(order.Code))
                        {
                            CallbackAPI.BLL.Goods.LockOfflinePayRepetitionOrder(goodsinfo); //锁定线下支付重复订单
                            return;
                        }
                        Invoke(new Action(() =>
                        {
                            Common.AddNewGoods(goodsinfo);
                            string str = Properties.Resources.mt;
                            PublicForm.SpeechSound(str, cboDevices.SelectedIndex + 1);   //修改为选择的声音播放（设备管理页面可直接试听）

                            Common.SerialPortString = str;
                            Common.DevicesSelectedIndex = cboDevices.SelectedIndex + 1;

                            PublicForm.Open8700(Common.COM);
                        }));
                    }
                }
                else
                {
                    // For offline orders the order of checks matters: an already-paid order ends
                    // here, a duplicate serial number is locked as a repetition, and only a fresh
                    // order is locked as offline before being added.
                    if (CallbackAPI.BLL.OfflinePayRecord.GetOfflineOrderIsPay(order.Code)) return; //已经支付
                    if (CallbackAPI.BLL.OfflinePaySerialNumber.IsExist(order.Code))
                    {
                        CallbackAPI.BLL.Goods.LockOfflinePayRepetitionOrder(goodsinfo); //锁定线下支付重复订单
                        return;
                    }
                    CallbackAPI.BLL.Goods.LockOfflinePayOrder(goodsinfo); //锁定线下支付订单
                    Invoke(new Action(() =>
                    {
                        Common.AddNewGoods(goodsinfo);
                        string str = Properties.Resources.mt;
                        PublicForm.SpeechSound(str, cboDevices.SelectedIndex + 1);   //修改为选择的声音播放（设备管理页面可直接试听）

                        Common.SerialPortString = str;
                        Common.DevicesSelectedIndex = cboDevices.SelectedIndex + 1;

                        PublicForm.Open8700(Common.COM);
                    }));
                }
            }
        }

        #endregion

        #region 称重模块
        //称重模块
        public void WeighGoodsRefresh()
        {
            // The first reading waits 10 seconds, then the scale is read once a second until
            // _cancelWeight is set. A null reading leaves the label unchanged. The sleeps would
            // freeze the form if this ran on the UI thread.
            Thread.Sleep(10000);
            while (!_cancelWeight)
            {
                var weigthVlaue = _serialPort.GetWeightValue();
                if (weigthVlaue != null)
                {
                    ComWeightScale.WeightResult result = weigthVlaue;
                    Invoke(new Action(() =>
                    {
                        if (result.IsStable)
                        {
                            lbGoodsWeigth.Text = "稳定称重：" + result.Weight.ToString();
                            lbGoodsWeigth.Image = Properties.Resources.LOGONEW_32px;
                        }
                        else
                        {
                            lbGoodsWeigth.Text = "正在称重...";
                            lbGoodsWeigth.Image = Properties.Resources.LOGONEW_32px;
                        }
                    }));
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Each non-null reading starts an inner loop that re-reads every 300 ms until a stable
        /// weight is shown. The loop also stops after 101 unstable readings (about 30 seconds), on
        /// a null reading, or on cancellation. With IsignoreIsStable enabled it never stops on its
        /// own and keeps refreshing until a null reading or cancellation.
        /// </summary>
        public void WeighGoodsRefreshNew()
        {
            Thread.Sleep(2000);
            while (!_cancelWeight)
            {
                var weigthVlaue = _serialPort.GetWeightValue();
                if (weigthVlaue != null)
                {
                    bool flag = true, IsignoreIsStable=Properties.Settings.Default.IsignoreIsStable;
                    ComWeightScale.WeightResult result = weigthVlaue;
                    int i = 0;
                    // flag is cleared inside the Invoke delegates. Invoke is synchronous, so the
                    // change is visible to the check after the sleep.
                    while ((flag||IsignoreIsStable) && !_cancelWeight)
                    {
                        if (result.IsStable)
                        {
                            //20221031 添加料架模式
                            if (Common.LogicType==2)
                            {
                                // In shelf mode (LogicType 2) a reading is shown only when the
                                // shelf scale returns data and the configured cell number parses.
                                var m_serialPort = Common.SerialPortMaterialShelf;
                                var flag_ = m_serialPort.GetWeightValue();
                                int cellNo;
                                if (flag_ != null && int.TryParse(Common.ConfigForm.txt_SpecifyCells.Text, out cellNo))
                                {
                                    // The cell number typed in the config form is 1-based while
                                    // shelf data uses 0-based Num, hence the minus one; a
                                    // non-numeric entry skips this reading.
                                    var i_ = cellNo - 1;
                                    // This replaces the returned object's Data with only the
                                    // entries for the chosen cell.
                                    flag_.Data = flag_.Data.Where(o => o.Num == i_).ToList();
                                    MaterialShelfResult result_ = flag_;
                                    // Only a shelf result of 1 updates the display. Any other
                                    // result leaves flag set, so the loop keeps polling.
                                    if (result_.Result == 1)
                                    {
                                        Invoke(new Action(() =>
                                        {
                                            // The displayed weight is weigth_b minus weigth_t. For
                                            // example, b = 5 and t = 2 gives 3, which becomes the
                                            // new weigth_t. A difference at or above
                                            // Common.MaxWeight instead warns and resets both
                                            // values to 0. A result of 0 or less keeps the loop
                                            // running.
                                            decimal ditai = PublicForm.weigth_b - PublicForm.weigth_t;
                                            if (ditai >= Common.MaxWeight)
                                            {
                                                PublicForm.MessageBoxShowWarning("超出制定货架最大承重！");
                                                PublicForm.weigth_b = 0;
                                                PublicForm.weigth_t = 0;
                                            }
                                            else
                                            {
                                                PublicForm.weigth_t = ditai;
                                                lbGoodsWeigth.Text = "稳定称重：" + PublicForm.weigth_t.ToString();
                                                lbGoodsWeigth.Image = Properties.Resources.LOGONEW_32px;
                                                if (PublicForm.weigth_t > 0)
                                                {
                                                    flag = false;
                                                }
                                            }
                                        }));
                                    }
                                }
                            }
                            else
                            {
                                {
                                    // Outside shelf mode a stable reading is shown as is and ends
                                    // the inner loop.
                                    Invoke(new Action(() =>
                                    {
                                        lbGoodsWeigth.Text = "稳定称重：" + result.Weight.ToString();
                                        lbGoodsWeigth.Image = Properties.Resources.LOGONEW_32px;
                                        flag = false;
                                    }));
                                }
                            }
                        }
                        else
                        {
                            Invoke(new Action(() =>
                            {
                                lbGoodsWeigth.Text = "正在称重...";
                                lbGoodsWeigth.Image = Properties.Resources.LOGONEW_32px;
                            }));
                            // i counts unstable readings only. When it reaches 100 on the 101st
                            // unstable reading, the loop is told to stop.
                            if (i >= 100)
                            {
                                flag = false;
                            }
                            i++;
                        }
                        Thread.Sleep(300);
                        // Once flag is cleared (and stability is not ignored), no new reading is
                        // taken, so the loop condition ends the loop on the next check.
                        if (flag || IsignoreIsStable)
                        {
                            weigthVlaue = _serialPort.GetWeightValue();
                        }
                        if (weigthVlaue == null)
                        {
                            break;
                        }
                        result = weigthVlaue;
                    }
                }
                // Pause between outer polls, so a null reading does not cause a tight loop.
                Thread.Sleep(300);
            }
        }

        /// <summary>
        /// 等待称重稳定后将商品加入购物车
        /// </summary>
        /// <param name="goods"></param>
        private void AddWeighGoods(WELVOLIN_Goods goods)
        {
            // The loop checks _weightResult up to 51 times, 200 ms apart (about 10 seconds); this
            // method only reads that field. If no stable positive weight appears in that time,
            // nothing is added and nothing is reported.
            for (int i = 0; i <= 50; i++)
            {
                if (_weightResult.IsStable && _weightResult.Weight > 0)
                {
                    // The weight is captured before marshalling, so the cart line uses the same
                    // reading that passed the check.
                    decimal weight = _weightResult.Weight;
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        ShopingCartItemEntity item = new ShopingCartItemEntity();
                        item.GoodsID = goods.ID;
                        item.GoodsCode = goods.Code;
                        item.Unit = goods.Measurement_unit;
                        item.Name = goods.Name;
                        item.Num = weight;
                        // Price1 holds the list price, with a null price treated as 0.
                        item.Price1 = (goods.Price_unit ?? 0).ToString("");
                        //促销中取促销价
                        bool isPromotion = goods.Is_promotion == 1 && goods.Promotion_endtime.ToDate() >= DateTime.Now;
                        item.Price2 = (isPromotion ? (goods.Promotion_price ?? 0) : (goods.Price_unit ?? 0)).ToString("");
                        // The line total is weight times the effective price. For example, 0.5 at
                        // 12.00 gives 6.000.
                        item.Money = (weight * (isPromotion ? (goods.Promotion_price ?? 0) : (goods.Price_unit ?? 0))).ToString("");
                        // Sort places the new line after the existing cart items.
                        item.Sort = _cartItems.Count + 1;
                        item.DataSource = goods;
                        AddGoods(item, null);
                    });
                    return;
                }
                Thread.Sleep(200);
            }
        }

        #endregion

        #region 条码模块
        /// <summary>
        /// 条码扫描
        /// </summary>
        private void isBarCodeActionCallback()
        {
            // The trimmed input text is looked up as an order code. A non-success result is
            // ignored, and each returned order is checked in turn.
            ExcuteResultMsg<List<WELVOLIN_Order>> r = CallbackAPI.BLL.OrderInfo.QueryByOrderCode(this.txtInput.Text.Trim());
            if (r.Code == ResultCode.Success)
            {
                int len = r.ResultData.Count;
                for (int j = 0; j < len; j++)
                {
                    CheckOrderCodePay(r.ResultData[j]);
                }
            }
        }
        #endregion

        #region 线下支付完成验证处理
        /// <summary>
        /// 线下支付完成验证处理
        /// </summary>
        /// <param name="offlinePayRecord"></param>
        public void OfflinePayComplete(WELVOLIN_Order_PayList offlinePayRecord)
        {
            // The payment record is stored on Common before completion. Both IsVer branches call
            // OfflinePayDone, so IsVer does not change the outcome here.
            Common.OfflinePayRecord = offlinePayRecord;
            if (offlinePayRecord.IsVer == 1)
            {
                //需要称重
                OfflinePayDone();
            }
            else
            {
                // OfflinePayDone saves the sale through SellHandler and passes the resulting order
                // to SendOutGoods.
                OfflinePayDone();
            }
        }

        /// <summary>
        /// 线下支付完成后的动作（出货）
        /// //存储，（订单,当前商品，购物车，支付方式） 返回订单
        /// </summary>
        public void OfflinePayDone()
        {
            //存储，（订单,当前商品，购物车，支付方式） 返回订单
            var order = this.SellHandler().ResultData;
            //3、通知出货
            CallbackAPI.BLL.DevicesSerialPort.SendOutGoods(order);
        }
        #endregion
    }
}
