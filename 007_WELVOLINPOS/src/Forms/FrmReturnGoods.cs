/*
 * Shows the lines of a finished sale and records a return against it as a new, already-paid order
 * with negative quantities. ReloadList flattens ReturnOrder's details into row entities held in
 * lstEmpty, which the pager splits into pages; ShowChanged pushes each page into the list control
 * and keeps a row selected. Hotkeys and buttons gather the chosen quantities into a dictionary
 * keyed by the source detail and pass it to ReturnGoods. That method saves the return order,
 * prints it in the background, then calls ReloadSource, which re-reads the sale plus every return
 * linked to it and rebuilds the rows. OperateRowIndex is shared between the paging handlers and
 * ShowChanged to carry the paging direction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using static WELVOLIN.POS.Helpers.Common;
using WELVOLIN.Utils;
using WELVOLIN.Common.Loger;
using WELVOLIN.Utils.ID;
using WELVOLIN.Bll;
using WELVOLIN.Common.Business;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Common;
namespace WELVOLIN.POS.Forms
{
    public partial class FrmReturnGoods : WELVOLIN.Controls.Forms.FrmTemp1
    {
        /// <summary>
        /// Used both to save the return order and to re-query the sale and its linked returns after
        /// a save.
        /// </summary>
        private OrderBll orderBll = new OrderBll();
        /// <summary>
        /// Becomes true after the first successful save, so the caller can tell that a return was
        /// recorded while the form was open.
        /// </summary>
        public bool blnReturned { get; private set; }
        /// <summary>
        /// Direction of the last page move: 1 for forward, -1 for back. ShowChanged adds it to the
        /// old row's index when it picks the row to select on the new page.
        /// </summary>
        private int OperateRowIndex = 1;
        /// <summary>
        /// Starts as the order passed in; after each save ReloadSource replaces it with the re-read
        /// sale, whose details include the lines of earlier returns.
        /// </summary>
        WELVOLIN_Order ReturnOrder;
        /// <summary>
        /// Holds every row of the current order, not just the visible page. The pager is bound to
        /// this same list instance, so ReloadList clears and refills it in place rather than
        /// replacing it.
        /// </summary>
        private List<object> lstEmpty=new List< object>();
        /// <summary>
        /// Registers the hotkey handler and the pager direction handlers. Loading the rows waits
        /// for the Load event.
        /// </summary>
        public FrmReturnGoods(WELVOLIN_Order order)
        {
            InitializeComponent();
           
            ReturnOrder = order;
            this.HotKeys = WELVOLIN.POS.Helpers.Common.HotKeys;
            this.HotKeyDown += new WELVOLIN.Controls.Forms.FrmBase.HotKeyEventHandler(FrmHangUp_HotKeyDown);
            txtCode.KeyDown += new KeyEventHandler(FrmBase_KeyDown);

            // Pager arrow clicks only record the direction; the selection itself is moved later by
            // ShowChanged.
            this.ucPagerControl1.LeftClick += new UCPagerControl.PageClickEvent(ucPagerControl1_LeftClick);
            this.ucPagerControl1.RightClick += new UCPagerControl.PageClickEvent(ucPagerControl1_RightClick);

        }

        void ucPagerControl1_RightClick(List<object> currentSource)
        {
            this.OperateRowIndex = 1;
        }

        void ucPagerControl1_LeftClick(List<object> currentSource)
        {
            this.OperateRowIndex = -1;
        }

        /// <summary>
        /// SetShowCount must run before its ShowCount is copied to the pager, and ShowChanged is
        /// hooked before ReloadList so that the first page is already handled by it.
        /// </summary>
        private void FrmReturnGoods_Load(object sender, EventArgs e)
        {
            uCReturnOrderList1.SetShowCount();
            this.ucPagerControl1.ShowChanged += new UCPagerControl.PageClickEvent(ucPagerControl1_ShowChanged);
            this.ucPagerControl1.Source = lstEmpty;
            this.ucPagerControl1.ShowCount = uCReturnOrderList1.ShowCount;
            ReloadList();
        }
        void ReloadList()
        {
            // Resets to the first page, because the row count can change after a return is saved.
            this.ucPagerControl1.StartIndex = 0;
            lstEmpty.Clear();
            for (int i = 0; i < ReturnOrder.LstDetails.Count; i++)
            {
                WELVOLIN_Order_Detail item = ReturnOrder.LstDetails[i];
                var model = new ReturnOrderItemEntity()
                {
                    Sort = i + 1,
                    ItemSort = item.ItemSort.ToString(),
                    Code = item.GoodsCode,
                    Source = item,
                    Name = string.Format("{0}{1}", item.OrderID != ReturnOrder.OrderID ? "[退]" : "", item.GoodsName),
                    Num = item.SaleNum.ToString("0.00"),
                    Price = item.PromotionPrice >= 0 ? item.PromotionPrice.ToString("0.00") : item.GoodsPrice.ToString("0.00"),
                    ReturnNum = 0,
                    ReturnOrder = item.OrderID != ReturnOrder.OrderID
                };

                // A line from an earlier return can never itself be returned, so its returnable
                // quantity is fixed at zero.
                if (item.OrderID != ReturnOrder.OrderID)
                {
                    model.CanReturnNum = "0.00";
                }
                else
                {
                    // Sums SaleNum over every detail sharing this ItemSort, including the negative
                    // quantities of earlier returns. This gives what is still returnable. Example:
                    // 3 sold and 1 already returned gives 3 + (-1) = 2.00.
                    var lstItem = ReturnOrder.LstDetails.FindAll(p => p.ItemSort == item.ItemSort);
                    model.CanReturnNum = lstItem.Sum(p => p.SaleNum).ToString("0.00");
                }
                lstEmpty.Add(model);
            }
            this.ucPagerControl1.Reload();
        }

        /// <summary>
        /// Runs on every page change. It keeps a selection on the new page, using the row that was
        /// selected before the change and the direction held in OperateRowIndex.
        /// </summary>
        void ucPagerControl1_ShowChanged(List<object> currentSource)
        {
            uCReturnOrderList1.Source = currentSource.Cast<ReturnOrderItemEntity>().ToList();
            ReturnOrderItemEntity model = null;
            if (this.uCReturnOrderList1.SelectItem != null)
            {
                // The previous selection is read before ReloadSource rebuilds the item controls.
                model = this.uCReturnOrderList1.SelectItem.DataSource;
            }

            this.uCReturnOrderList1.ReloadSource();
            // With nothing selected yet, such as on first load, the control bound to the page's
            // first entity is selected.
            if (model == null)
            {
                foreach (UCReturnOrderItem r in this.uCReturnOrderList1.Controls)
                {
                    if (r.DataSource == this.uCReturnOrderList1.Source[0])
                    {
                        this.uCReturnOrderList1.SetSelectItem(r);
                        break;
                    }

                }
            }
            else
            {
                if (this.uCReturnOrderList1.Source.Contains(model))
                {
                    for (int i = 0; i < this.uCReturnOrderList1.Source.Count; i++)
                    {
                        if (this.uCReturnOrderList1.Source[i] == model)
                        {
                            foreach (UCReturnOrderItem r in this.uCReturnOrderList1.Controls)
                            {
                                // Selects the neighbour of the previous row in the paging
                                // direction, clamped to the page's bounds. Example: at index 0
                                // moving back gives Max(-1, 0) = 0, so the same row stays
                                // selected.
                                if (r.DataSource == this.uCReturnOrderList1.Source[Math.Min(Math.Max(i + this.OperateRowIndex, 0), this.uCReturnOrderList1.Source.Count - 1)])
                                {
                                    this.uCReturnOrderList1.SetSelectItem(r);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // The old row is not on the new page. Going forward selects the control bound
                    // to the first entity; going back selects Controls[0].
                    if (this.OperateRowIndex == 1)
                    {
                        foreach (UCReturnOrderItem r in this.uCReturnOrderList1.Controls)
                        {
                            if (r.DataSource == this.uCReturnOrderList1.Source[0])
                            {
                                this.uCReturnOrderList1.SetSelectItem(r);
                                break;
                            }

                        }
                    }
                    else
                    { this.uCReturnOrderList1.SetSelectItem((UCReturnOrderItem)this.uCReturnOrderList1.Controls[0]); }
                }


            }

        }
        /// <summary>
        /// 快捷键按下
        /// </summary>
        /// <param name="strHotKey"></param>
        /// <returns></returns>
        private bool FrmHangUp_HotKeyDown(string strHotKey)
        {
            // Actions are looked up under the key "FrmReturnGoods". An unmapped key returns false,
            // which lets the key pass on to other handlers; a mapped key returns true at once
            // while the work runs later through BeginInvoke.
            string strHotAction = WELVOLIN.POS.Helpers.Common.GetHotKeyAction("FrmReturnGoods", strHotKey);
            if (string.IsNullOrEmpty(strHotAction))
            {
                return false;
            }
            this.BeginInvoke(new MethodInvoker(() =>
            {
                Rectangle rect = new Rectangle();
                List<HotKeyTipsEntity> lstHot = new List<HotKeyTipsEntity>();
                switch (strHotAction)
                {
                    case "键盘上移":
                        // When the selection is already on the first entity of the page, moving up
                        // turns to the previous page, and ShowChanged then moves the selection
                        // there with OperateRowIndex -1.
                        if (this.uCReturnOrderList1.SelectItem.DataSource != this.uCReturnOrderList1.Source[0])
                        {
                            this.uCReturnOrderList1.Last();
                        }
                        else
                        {
                            this.OperateRowIndex = -1;
                            this.ucPagerControl1.LastPage();
                        }
                        break;
                    case "键盘下移":
                        // This test compares the selection with Controls[0], not with the last
                        // entity. When they match, the next page is requested with OperateRowIndex
                        // set to 1.
                        if (this.uCReturnOrderList1.SelectItem != this.uCReturnOrderList1.Controls[0] as UCReturnOrderItem)
                        {
                            this.uCReturnOrderList1.Next();
                        }
                        else
                        {
                            this.OperateRowIndex = 1;
                            this.ucPagerControl1.NextPage();
                        }
                        break;
                    case "回车键":
                        this.btnReturn_BtnClick(null, null);
                        break;
                    // The "挂单" action is reused here to trigger return-all, as the extra tip shown
                    // below also states.
                    case "挂单":
                        this.btnReturnAll_BtnClick(null, null);
                        break;
                    case "键盘PageDown":
                        this.ucPagerControl1.NextPage();
                        break;
                    case "键盘PageUp":
                        this.ucPagerControl1.LastPage();
                        break;
                    case "键盘加号":
                        // The plus and minus keys change the return quantity on the selected row's
                        // control; with no selection they do nothing.
                        if (this.uCReturnOrderList1.SelectItem == null)
                        {
                            return;
                        }
                        this.uCReturnOrderList1.SelectItem.NumAddClick();
                        break;
                    case "键盘减号":
                        if (this.uCReturnOrderList1.SelectItem == null)
                        {
                            return;
                        }
                        this.uCReturnOrderList1.SelectItem.NumMinusClick();
                        break;
                    case "快捷键说明":
                        // Each tip entry anchors a group of key names to the screen rectangle of
                        // the control they act on.
                        lstHot.Add(new HotKeyTipsEntity()
                        {
                            Keys = new List<string>() { "键盘PageUp", "键盘PageDown", "键盘上移", "键盘下移" },
                            TipLocation = AnchorTipsLocation.TOP,
                            Rect = this.tableLayoutPanel1.RectangleToScreen(this.tableLayoutPanel1.ClientRectangle),
                            Offset = new Point(0, this.tableLayoutPanel1.Height + 20)
                        });
                        lstHot.Add(new HotKeyTipsEntity()
                        {
                            Keys = new List<string>() { "键盘加号", "键盘减号" },
                            TipLocation = AnchorTipsLocation.TOP,
                            Rect = this.label7.RectangleToScreen(this.label7.ClientRectangle),
                            Offset = new Point(0, 35)
                        });
                        lstHot.Add(new HotKeyTipsEntity()
                        {
                            Keys = new List<string>() { "回车键" },
                            TipLocation = AnchorTipsLocation.TOP,
                            Rect = this.btnReturn.RectangleToScreen(this.btnReturn.ClientRectangle)
                        });
                        lstHot.Add(new HotKeyTipsEntity()
                        {
                            Keys = new List<string>() { "挂单" },
                            TipLocation = AnchorTipsLocation.TOP,
                            Rect = this.btnReturnAll.RectangleToScreen(this.btnReturnAll.ClientRectangle)
                        });
                        WELVOLIN.POS.Helpers.Common.ShowHotkeyHelper(lstHot, this.Text);
                        Point p = this.Location;
                        rect = new Rectangle(p.X, p.Y, 200, 60);

                        // A separate anchored tip near the form's top-left corner points out the
                        // return-all key. The numeric arguments are passed as given.
                        WELVOLIN.Controls.Forms.FrmAnchorTips.ShowTips(rect, "      全部退货快捷键：挂单键", AnchorTipsLocation.RIGHT, null, null, 10, 5000, null);
                        break;
                    default:
                        return;
                }


            }));
            return true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Keeps input focus on the code box while the form is visible; the timer runs only
            // while Visible is true.
            this.ActiveControl = txtCode;
        }

        private void FrmReturnGoods_VisibleChanged(object sender, EventArgs e)
        {
            timer1.Enabled = this.Visible;
        }

        private void btnReturn_BtnClick(object sender, EventArgs e)
        {
            Dictionary<WELVOLIN_Order_Detail, decimal> lstReturn = new Dictionary<WELVOLIN_Order_Detail, decimal>();
            foreach (ReturnOrderItemEntity orderItem in lstEmpty.Cast<ReturnOrderItemEntity>())
            {
                // Skips rows with no quantity entered and rows with nothing left to return, which
                // includes every merged return line.
                if (orderItem.ReturnNum <= 0 || orderItem.CanReturnNum.ToDecimal() <= 0)
                {
                    continue;
                }
                // Keyed by the original detail object, so each source line appears at most once.
                lstReturn[(WELVOLIN_Order_Detail)orderItem.Source] = orderItem.ReturnNum;
            }


            if (lstReturn.Count <= 0)
            {
                FrmTips.ShowTipsInfo(this, "没有退货信息，退货失败！");
                return;
            }
            // The log entry is written before the save, whether the save later succeeds or not.
            LogFactory.DBLoger.Write("退货日志", "退货日志", WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);
            ReturnGoods(lstReturn);
        }
        /// <summary>
        /// 退原单对象
        /// </summary>
        /// <param name="lstReturn">要退商品字典 key 要退商品明细，value退商品数量</param>
        private void ReturnGoods(Dictionary<WELVOLIN_Order_Detail, decimal> lstReturn)
        {
            // A return is stored as a new order linked to the sale through ReturnSourceOrder. That
            // link is the field ReloadSource queries later to merge it back in.
            WELVOLIN_Order orderReturn = new WELVOLIN_Order();

            orderReturn.Identify = DBOperationType.Insert;
            orderReturn.OrderID = IdWorker.Instance.nextId().ToString();

            orderReturn.IsReturnOrder = 1;
            orderReturn.ReturnSourceOrder=this.ReturnOrder.OrderID;
            orderReturn.IsVip = this.ReturnOrder.IsVip;
            orderReturn.VipCard = this.ReturnOrder.VipCard;
            orderReturn.VipPhone = this.ReturnOrder.VipPhone;


            orderReturn.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            orderReturn.CreateUserID = WELVOLIN.POS.Helpers.Common.LoginUser.UserPhone;
            orderReturn.CreateUserName = WELVOLIN.POS.Helpers.Common.LoginUser.UseName;

            foreach (KeyValuePair<WELVOLIN_Order_Detail, decimal> item in lstReturn)
            {
                // The JSON round trip gives a separate copy, so changing the ID, order and
                // quantity below leaves the original sale's detail object untouched.
                WELVOLIN_Order_Detail detail = Json.ToJsonObject<WELVOLIN_Order_Detail>(Json.ToJson(item.Key));

                detail.DetailID = IdWorker.Instance.nextId().ToString();
                detail.OrderID = orderReturn.OrderID;
                // The returned quantity is stored as a negative sale. This is what lowers
                // CanReturnNum in ReloadList.
                detail.SaleNum = -1 * item.Value;

                // Codes of exactly five characters that carry a GoodsMoney keep that amount,
                // negated. Any other line is priced as ActualPrice times the negative quantity;
                // for example 4.50 times -2 gives -9.00.
                detail.GoodsMoney = (detail.GoodsCode.Length == 5 && detail.GoodsMoney.HasValue) ? ((-1) * detail.GoodsMoney.Value) : detail.ActualPrice * detail.SaleNum;


                orderReturn.LstDetails.Add(detail);
            }

            // ReceivableMoney is read right after this call, so the totals must be calculated
            // before the payment record is built.
            Bill.OrderCalculation(orderReturn);


            WELVOLIN_Order_PayList payCash = new WELVOLIN_Order_PayList();
            payCash.OrderID = orderReturn.OrderID;
            payCash.OrderPayId = IdWorker.Instance.nextId();
            // The refund payment copies the receivable amount as both paid and due, with no
            // change, so the order can be saved as finished.
            payCash.ActualMoney = orderReturn.ReceivableMoney;
            payCash.GiveChange = 0;
            payCash.Identify = DBOperationType.Insert;
            payCash.IsVer = 1;
            payCash.PayDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            payCash.PayType = 2;
            payCash.ShouldMoney = orderReturn.ReceivableMoney;
            payCash.PayTypeName = "退款";
            payCash.PayChannel = "退款";
            payCash.PayUserID = WELVOLIN.POS.Helpers.Common.LoginUser.UserPhone;
            payCash.PayUserName = WELVOLIN.POS.Helpers.Common.LoginUser.UseName;
            payCash.POSID = WELVOLIN.POS.Helpers.Common.POSID;
            orderReturn.LstPays.Add(payCash);

            orderReturn.Pay_Date = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            orderReturn.ActualMoney += payCash.ActualMoney;
            orderReturn.GiveChange += payCash.GiveChange;
            // Marked finished with its payment attached, so the order is saved complete in one
            // SaveOrder call.
            orderReturn.IsFinish = 1;


            ExcuteResultMsg<WELVOLIN_Order> result = orderBll.SaveOrder(orderReturn);

            if (result.Code == ResultCode.Successful)
            {
                LogFactory.DBLoger.Write("退货日志" + orderReturn.OrderID, "销售员", WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);

                // Printing and the optional cash-box opening run through ThreadRunExt, so the form
                // goes on to reload and show the result without waiting for them.
                WELVOLIN.Controls.ControlHelper.ThreadRunExt(null, () =>
                {
                    WELVOLIN.POS.Helpers.Common.PrintOrder(orderReturn, "退货单");
                    if (WELVOLIN.Common.Sys.SystemParas.Instance.Print_AfterPrintOpenCashBox.ToBool())
                    {
                        WELVOLIN.Common.Printer.CashBox.OpenCashBox();
                    };
                   
                },null, new Control[] { },false,null,200);

                // Rebuilds the rows from the database so the new negative lines are counted before
                // another return can be entered.
                ReloadSource();
                blnReturned = true;
                WELVOLIN.POS.Helpers.Common.StartUploadOrder();
                FrmDialog.ShowDialog(this,
                    "本单退货金额共" + orderReturn.ReceivableMoney.ToString("0.00") + "元,请务必清退现场商品。",
                    "提示", false, true, false, true, null);
            }
            else
            {
                FrmTips.ShowTipsError(this, "退货失败\n" + result.ErrorMsg);
            }
        }

        private void btnReturnAll_BtnClick(object sender, EventArgs e)
        {
            Dictionary<WELVOLIN_Order_Detail, decimal> lstReturn = new Dictionary<WELVOLIN_Order_Detail, decimal>();
            foreach (ReturnOrderItemEntity orderItem in lstEmpty.Cast<ReturnOrderItemEntity>())
            {
                // Return-all takes each row's full remaining quantity and ignores any quantity
                // already entered on the row.
                if (orderItem.CanReturnNum.ToDecimal() <= 0)
                {
                    continue;
                }
                lstReturn[(WELVOLIN_Order_Detail)orderItem.Source] = orderItem.CanReturnNum.ToDecimal();
            }


            if (lstReturn.Count <= 0)
            {
                FrmTips.ShowTipsInfo(this, "没有退货信息，退货失败！");
                return;
            }
            // Unlike the single return, return-all asks for confirmation before anything is logged
            // or saved.
            if (FrmDialog.ShowDialog(this, "您确定要全部退货吗？", "", true, true, false, true, null) != DialogResult.OK)
            {
                return;
            }
            LogFactory.DBLoger.Write("退货日志", "退货日志", WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);
            ReturnGoods(lstReturn);
        }
        /// <summary>
        /// 重新加载退货明细
        /// </summary>
        private void ReloadSource()
        {
            WELVOLIN_Order order = null;
            // Re-reads the sale by ID. On a failed query the error is shown and the current rows
            // are left as they are.
            var result = orderBll.SearchOrder(" and OrderID=" + this.ReturnOrder.OrderID + " ");
            if (result.Code != ResultCode.Successful)
            {
                FrmTips.ShowTipsError(this, "加载退货明细失败\n" + result.ErrorMsg);
                return;
            }

            order = result.Result[0];
            // Every order whose ReturnSourceOrder is this sale is a return made against it; its
            // details and payments are appended to the sale's lists.
            result = orderBll.SearchOrder(" and ReturnSourceOrder=" + this.ReturnOrder.OrderID + " ");
            if (result.Code == ResultCode.Successful)
            {
                foreach (var item in result.Result)
                {
                    order.LstDetails.AddRange(item.LstDetails);
                    order.LstPays.AddRange(item.LstPays);
                }
            }

            // The second OrderBy decides the final order. Because LINQ's OrderBy is stable, lines
            // that share an ItemSort keep the OrderID order from the first sort, so each return
            // line follows its original line.
            order.LstDetails = order.LstDetails.OrderBy(p => p.OrderID).OrderBy(p => p.ItemSort).ToList();
            ReturnOrder = order;
            ReloadList();
        }

        
    }




}
