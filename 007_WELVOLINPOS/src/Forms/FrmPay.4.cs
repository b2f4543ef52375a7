/*
 * Takes payment for the order held in FrmMain.order and finalises it. Each tender handler reads
 * the amount from ucKeyBoardAndPay and books the part above lastNotReceiveMoney as change through
 * GiveChange. It then appends a pay row to paylist, adds the amount to the order, and saves the
 * order with the whole list through posOrderLogic.ModifyOrderPayMoney, undoing its own edits when
 * that call returns 1. A successful tender publishes the totals through
 * Common.CallOrderPayChangedEvent, and calls DoSubmit once the order is flagged finished. DoSubmit
 * saves the final state, refreshes shared resources, may open the cash drawer and disposes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Utils.ID;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Models;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Common;
using WELVOLIN.POS.Printer.Utils;
using System.Drawing;
using System.Drawing.Printing;

namespace WELVOLIN.POS.Forms
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// 收款
    /// </summary>
    public partial class FrmPay : FrmWithTitle
    {

        #region 字段
        /// <summary>
        /// 判断是否是从会员新增页面传数据过来的
        /// </summary>
        private bool isNewVip = false;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmPay()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体加载初始化及绑定事件

        /// <summary>
        /// 窗体加载初始化及绑定事件
        /// </summary>
        protected override void FrmOnload()
        {
            // TopMost keeps this form above other windows while payment is taken.
            this.TopMost = true;
            HotKeyDown += SysHotKey_HotKeyDown;
            // Enter or Tab in the member box runs the member lookup in btnOk_Click, and Escape
            // resets the box (see CheckDeposit_KeyDown).
            txtMobilePhone.KeyDown += new KeyEventHandler(CheckDeposit_KeyDown);
            txtMobilePhone.Text = "";
            txtMobilePhone.Clear();
            // Tag is the flag btnOtherType_Click checks: while it is true those generated tender
            // buttons ignore clicks, so it starts out false.
            txtMobilePhone.Tag = false;
            ucScBorder1.RectWidth = 4;
            ucScBorder1.RectColor = Color.FromArgb(255, 38, 179, 228);

            // Publishes the starting totals before any tender is taken; change is paid minus
            // receivable, so with receivable 80 and nothing paid yet it is -80.
            decimal decDaiShou = FrmMain.order.ReceivableMoney;
            decimal decPay = FrmMain.order.ActualMoney;
            decimal decZhaoLing = decPay - decDaiShou;
            Common.CallOrderPayChangedEvent(decDaiShou, decPay, decZhaoLing);

        }
        #endregion

        #region 按键处理
        /// <summary>
        /// 按键处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private DateTime submitTime;
        private void SysHotKey_HotKeyDown(object sender, HotKeyEventArgs e)
        {
            // Looks up the action name for the pressed key under the payment page section
            // ("收款页面"); keys with no matching case fall to default, which clears the form caption.
            var hotKey = Common.GetHotKeyAction("收款页面", e.hotKeyString).ToString();
            switch (hotKey)
            {
                // Cancel disposes the form without saving anything further.
                case "取消":
                    Dispose();
                    break;
                // The payment hotkeys call the matching button handlers with null sender and args.
                case "会员支付":
                    btnVIP_Click(null, null);
                    break;
                case "微信支付":
                    btnWX_Click(null, null);
                    break;
                case "支付宝支付":
                    btnALi_Click(null, null);
                    break;
                case "现金支付":
                    btnXJ_Click(null, null);
                    break;
                // Submit is throttled: a second press within 3000 ms of the last accepted one
                // returns early, so a double press does not run DoSubmit twice. submitTime is
                // updated only when the submit goes ahead.
                case "提交订单":
                    {
                        if (submitTime != null)
                        {
                            TimeSpan s = DateTime.Now-submitTime;
                            if (s.TotalMilliseconds < 3000)
                            {
                                return;
                            }
                        }
                        submitTime = DateTime.Now;
                        DoSubmit();
                        break;
                    }
                // Checkout-with-change calls DoSubmit directly, with no throttle and without
                // touching submitTime.
                case "结账找零":
                    DoSubmit();
                    break;
                default:
                    this.Text = string.Empty;
                    break;
            }
        }
        #endregion

        #region 数据处理
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        /// <summary>
        /// 剩余应收金额
        /// </summary>
        public decimal lastNotReceiveMoney = 0;
        
        #region 会员支付
        private void btnVIP_Click(object sender, EventArgs e)
        {
            decimal ke = Ext.ToDecimal(FrmMain.order.OrderMoneyDpay);

            // The keypad amount must be positive and strictly above lastNotReceiveMoney; otherwise
            // the cashier is told to pay in cash and nothing is recorded.
            decimal decAmount = ucKeyBoardAndPay.GetPayMoney();
            if (decAmount <= 0 || decAmount <= lastNotReceiveMoney)
            {
                FrmTips.ShowTipsInfo(this, "请使用现金支付");
                return;
            }
            // The excess is booked as change first; e.g. amount 120 with lastNotReceiveMoney 100
            // adds 20 to FrmMain.order.GiveChange.
            GiveChange(decAmount - lastNotReceiveMoney);

            string orderNO = FrmMain.order.OrderID;
            // The member grade is recalculated with the same excess; if that fails, the change
            // just added is subtracted again, so the order's GiveChange returns to its earlier
            // value before the method exits.
            if (!GradeLogic.ChangeGradeByMOdifyOrderPayMoney(orderNO, decAmount - lastNotReceiveMoney))
            {
                FrmMain.order.GiveChange = Ext.ToDecimal(FrmMain.order.GiveChange) - (decAmount - lastNotReceiveMoney);
                FrmTips.ShowTipsInfo(this, "等级刷新失败");
                return;

            }
            // m_vip and apiVip_VIPUserByVIPCode are both reloaded from the order's VipPhone; the
            // API object's total becomes this row's ShouldMoney.
            m_vip = VipLogic.GetVIPUserByVIPCode(FrmMain.order.VipPhone);
            apiVip_VIPUserByVIPCode = new API_VIPUser(FrmMain.order.VipPhone);

            // The balance row records the full tendered amount as ActualMoney with zero change;
            // the change is carried on the order instead.
            WELVOLIN_Order_PayList m = new WELVOLIN_Order_PayList();
            m.OrderID = FrmMain.order.OrderID;
            m.OrderPayId = IdWorker.Instance.nextId();
            m.ActualMoney = decAmount;
            m.GiveChange = 0;
            m.Identify = DBOperationType.Insert;
            m.IsVer = 1;
            m.PayDate = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            m.PayType = ((int)(PayType.vipPay));
            m.PayTypeName = "会员余额支付";
            m.PayChannel = ((int)(PayType.vipPay)).ToString();
            m.PayUserID = Common.LoginUser.UserPhone;
            m.PayUserName = Common.LoginUser.UseName;
            m.POSID = Common.POSID;
            m.ShouldMoney = apiVip_VIPUserByVIPCode.total;

            // Order totals are raised before saving so the saved order already includes this
            // tender.
            FrmMain.order.ActualMoney += decAmount;
            FrmMain.order.Pay_Date = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            int org = FrmMain.order.PayType;
            // paylist is created on the first tender and then accumulates every tender taken on
            // this form; each save sends the whole list.
            if (paylist == null)
            {
                paylist = new List<WELVOLIN_Order_PayList>();
            }
            paylist.Add(m);
            // A result of 1 means the save failed: the amount, the change and the pay row are
            // taken back in reverse, leaving the order and the list as they were before this
            // click.
            int result = posOrderLogic.ModifyOrderPayMoney(FrmMain.order, paylist);
            if (result == 1)
            {
                FrmMain.order.ActualMoney -= decAmount;
                FrmMain.order.GiveChange = Ext.ToDecimal(FrmMain.order.GiveChange) - (decAmount - lastNotReceiveMoney);
                paylist.Remove(m);
                FrmTips.ShowTipsInfo(this, "支付失败");
                return;
            }
            
        }
            
        #endregion
        
        #region 找零

        /// <summary>
        /// 找零
        /// </summary>
        private void GiveChange(decimal decJinE)
        {
            // Adds decJinE to the order's running change. A total that would fall below zero is
            // refused with a message and leaves GiveChange untouched. Callers pass the tender's
            // excess over lastNotReceiveMoney, which their guards keep above zero.
            decimal decGive= Ext.ToDecimal(FrmMain.order.GiveChange);
            if ((decGive + decJinE) < 0)
            {
                FrmTips.ShowTipsInfo(this, "请输入正确的金额");
                return;
            }

            // This writes the shared FrmMain.order directly, so a caller whose later step fails
            // must subtract the same amount again, as every tender handler does.
            FrmMain.order.GiveChange = decGive + decJinE;

            WELVOLIN_Order_PayList m = new WELVOLIN_Order_PayList();

            m.OrderPayId = IdWorker.Instance.nextId();
            m.OrderID = FrmMain.order.OrderID;
            m.ActualMoney = 0;
            m.GiveChange =  decJinE;
            m.Identify = DBOperationType.Insert;
            m.IsVer = 1;
            m.PayDate = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            m.PayType = Ext.ToInt(PayType.cash);
            m.PayTypeName = PayType.cash.ToString();
            m.PayChannel = ((int)(PayType.cash)).ToString();
            m.PayUserID = Common.LoginUser.UserPhone;
            m.PayUserName = Common.LoginUser.UseName;
            m.POSID = Common.POSID;
            m.ShouldMoney = 0;
        }
        #endregion

        #region 微信

        /// <summary>
        /// 微信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWX_Click(object sender, EventArgs e)
        {
            // Same guard as every tender: positive and above lastNotReceiveMoney. With
            // lastNotReceiveMoney at 0, any positive amount passes and all of it is booked as
            // change; e.g. 50 adds 50 to GiveChange.
            decimal decAmount = ucKeyBoardAndPay.GetPayMoney();
            if (decAmount <= 0 || decAmount <= lastNotReceiveMoney)
            {
                FrmTips.ShowTipsInfo(this, "请输入正确的金额");
                return;
            }

            PayType type = PayType.weChat;

            GiveChange(decAmount - lastNotReceiveMoney);
            if (paylist == null)
            {
                paylist = new List<WELVOLIN_Order_PayList>();
            }
            // The WeChat row carries the full tendered amount, with type, type name and channel
            // all taken from PayType.weChat.
            WELVOLIN_Order_PayList m = new WELVOLIN_Order_PayList();

            m.OrderPayId = IdWorker.Instance.nextId();
            m.OrderID = FrmMain.order.OrderID;
            m.ActualMoney = decAmount;
            m.GiveChange = 0;
            m.Identify = DBOperationType.Insert;
            m.IsVer = 1;
            m.PayDate = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            m.PayType = ((int)(type));
            m.PayTypeName = type.ToString();
            m.PayChannel = ((int)(type)).ToString();
            m.PayUserID = Common.LoginUser.UserPhone;
            m.PayUserName = Common.LoginUser.UseName;
            m.POSID = Common.POSID;
            m.ShouldMoney = 0;
            FrmMain.order.ActualMoney += decAmount;
            FrmMain.order.Pay_Date = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            int org = FrmMain.order.PayType;
            paylist.Add(m);
            // safeCash is lowered by each non-balance tender and raised back by the same amount if
            // the save fails.
            safeCash -= decAmount;
            int result = posOrderLogic.ModifyOrderPayMoney(FrmMain.order, paylist);
            // Failure convention: 1 means the save failed, and safeCash, ActualMoney, GiveChange
            // and the pay row are restored in reverse order.
            if (result == 1)
            {
                safeCash += decAmount;
                FrmMain.order.ActualMoney -= decAmount;
                FrmMain.order.GiveChange = Ext.ToDecimal(FrmMain.order.GiveChange) - (decAmount - lastNotReceiveMoney);
                paylist.Remove(m);
                FrmTips.ShowTipsInfo(this, "支付失败");
                return;
            }
            // After a successful save, publishes receivable, total paid and change = paid minus
            // receivable; e.g. receivable 80 and paid 100 gives 20.
            decimal decDaiShou = FrmMain.order.ReceivableMoney;
            decimal decPay = FrmMain.order.ActualMoney;
            decimal decZhaoLing = decPay - decDaiShou;
            Common.CallOrderPayChangedEvent(decDaiShou, decPay, decZhaoLing);
            // Completes the order here only when FrmMain.order.IsFinish is already 1; otherwise
            // the form stays open for more tenders or an explicit submit.
            if (FrmMain.order.IsFinish == 1)
            {
                DoSubmit();
            }
        }
        #endregion
        
        #region 支付宝

        /// <summary>
        /// 支付宝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnALi_Click(object sender, EventArgs e)
        {
            // Same flow as btnWX_Click step for step, differing only in PayType.aliPay.
            decimal decAmount = ucKeyBoardAndPay.GetPayMoney();
            if (decAmount <= 0 || decAmount <= lastNotReceiveMoney)
            {
                FrmTips.ShowTipsInfo(this, "请输入正确的金额");
                return;
            }

            PayType type = PayType.aliPay;

            GiveChange(decAmount - lastNotReceiveMoney);
            if (paylist == null)
            {
                paylist = new List<WELVOLIN_Order_PayList>();
            }
            WELVOLIN_Order_PayList m = new WELVOLIN_Order_PayList();

            m.OrderPayId = IdWorker.Instance.nextId();
            m.OrderID = FrmMain.order.OrderID;
            m.ActualMoney = decAmount;
            m.GiveChange = 0;
            m.Identify = DBOperationType.Insert;
            m.IsVer = 1;
            m.PayDate = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            m.PayType = ((int)(type));
            m.PayTypeName = PayType.aliPay.ToString();
            m.PayChannel = ((int)(type)).ToString();
            m.PayUserID = Common.LoginUser.UserPhone;
            m.PayUserName = Common.LoginUser.UseName;
            m.POSID = Common.POSID;
            m.ShouldMoney = 0;
            FrmMain.order.ActualMoney += decAmount;
            FrmMain.order.Pay_Date = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            int org = FrmMain.order.PayType;
            paylist.Add(m);
            safeCash -= decAmount;
            // Same save and rollback convention: 1 means failure, and every change made above is
            // undone.
            int result = posOrderLogic.ModifyOrderPayMoney(FrmMain.order, paylist);
            if (result == 1)
            {
                safeCash += decAmount;
                FrmMain.order.ActualMoney -= decAmount;
                FrmMain.order.GiveChange = Ext.ToDecimal(FrmMain.order.GiveChange) - (decAmount - lastNotReceiveMoney);
                paylist.Remove(m);
                FrmTips.ShowTipsInfo(this, "支付失败");
                return;
            }
            decimal decDaiShou = FrmMain.order.ReceivableMoney;
            decimal decPay = FrmMain.order.ActualMoney;
            decimal decZhaoLing = decPay - decDaiShou;
            Common.CallOrderPayChangedEvent(decDaiShou, decPay, decZhaoLing);
            // As in the WeChat handler, finishing only happens once the order's IsFinish is 1.
            if (FrmMain.order.IsFinish == 1)
            {
                DoSubmit();
            }
        }
        #endregion

        #region 现金

        /// <summary>
        /// 现金
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXJ_Click(object sender, EventArgs e)
        {
            // Cash follows the same flow as the other tenders; note that the amount must still
            // exceed lastNotReceiveMoney.
            decimal decAmount = ucKeyBoardAndPay.GetPayMoney();
            if (decAmount <= 0|| decAmount <= lastNotReceiveMoney)
            {
                FrmTips.ShowTipsInfo(this, "请输入正确的金额");
                return;
            }
            PayType type = PayType.cash;

            GiveChange(decAmount - lastNotReceiveMoney);

            if (paylist == null)
            {
                paylist = new List<WELVOLIN_Order_PayList>();
            }
            WELVOLIN_Order_PayList m = new WELVOLIN_Order_PayList();

            m.OrderPayId = IdWorker.Instance.nextId();
            m.OrderID = FrmMain.order.OrderID;
            // Cash rows with positive ActualMoney are what DoSubmit sums when deciding whether to
            // open the cash drawer.
            m.ActualMoney = decAmount;
            m.GiveChange = 0;
            m.Identify = DBOperationType.Insert;
            m.IsVer = 1;
            m.PayDate = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            m.PayType = ((int)(type));
            m.PayTypeName = PayType.cash.ToString();
            m.PayChannel = ((int)(type)).ToString();
            m.PayUserID = Common.LoginUser.UserPhone;
            m.PayUserName = Common.LoginUser.UseName;
            m.POSID = Common.POSID;
            m.ShouldMoney = 0;
            FrmMain.order.ActualMoney += decAmount;
            FrmMain.order.Pay_Date = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            int org = FrmMain.order.PayType;
            paylist.Add(m);
            // Same safeCash bookkeeping as the electronic tenders, restored on a failed save.
            safeCash -= decAmount;
            int result = posOrderLogic.ModifyOrderPayMoney(FrmMain.order, paylist);
            if (result == 1)
            {
                safeCash += decAmount;
                FrmMain.order.ActualMoney -= decAmount;
                FrmMain.order.GiveChange = Ext.ToDecimal(FrmMain.order.GiveChange) - (decAmount - lastNotReceiveMoney);
                paylist.Remove(m);
                FrmTips.ShowTipsInfo(this, "支付失败");
                return;
            }
            decimal decDaiShou = FrmMain.order.ReceivableMoney;
            decimal decPay = FrmMain.order.ActualMoney;
            decimal decZhaoLing = decPay - decDaiShou;
            Common.CallOrderPayChangedEvent(decDaiShou, decPay, decZhaoLing);
            if (FrmMain.order.IsFinish == 1)
            {
                DoSubmit();
            }
        }
        #endregion
        /// <summary>
        /// 存储安全金额
        /// </summary>
        private decimal safeCash = 0;
        #region 无卡收款

        /// <summary>
        /// 无卡收款确定按钮点击处理

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The box accepts a phone number or a member card number; empty input shows an inline
            // error and returns focus to the box.
            string VIPCode = txtMobilePhone.Text.Trim();
            if (string.IsNullOrEmpty(VIPCode))
            {
                labErrorMsg.Text = "请输入手机号码或VIP卡号";
                txtMobilePhone.Focus();
                return;
            }

            // The input and the amount paid so far are converted to double for GetCustomerGrade. A
            // null result means no member matched and the order is left unchanged.
            API_LoginEntity entity = GradeLogic.GetCustomerGrade(Ext.ToDouble(txtMobilePhone.Text.Trim()), Ext.ToDouble(FrmMain.order.ActualMoney));

            if (null == entity)
            {
                labErrorMsg.Text = "会员无效";
                return;
            }
            // A non-empty qfMsg is shown as a timed tip on the main form but does not stop the
            // member from being attached.
            if (entity.qfMsg != "")
            {
                FrmTips.ShowTipsInfo(FrmMain.frmMain, entity.qfMsg, Consts.showTipsTimeOut);

            }
            // Attaches the member: phone and card come from the returned entity and IsVip is set
            // to 1. The input panel is hidden and the main window's grade display is refreshed for
            // the new phone.
            FrmMain.order.VipPhone = entity.phone;
            FrmMain.order.VipCard = entity.card;
            FrmMain.order.IsVip = 1;
            panelMobilePhone.Visible = false;
            FrmMain.frmMain.UcVipGrade.UpdateVipInfoByChangeVip(FrmMain.order.VipPhone);
        }
        #endregion
        /// <summary>
        /// 支付按钮最大长度
        /// </summary>
        private int payMax;
        /// <summary>
        /// 动态支付按钮
        /// </summary>
        /// <returns></returns>
        private FlowLayoutPanel DynamicPayMethod()
        {
            // Loads the enabled extra payment methods (ParentCode MD70, DataStatus 1) in OrderBy
            // order; each row's Remark is the label and Code the channel.
            string sql = "select * from S_SearchConditions where ParentCode='MD70' and DataStatus =1 order by OrderBy";
            DataTable dbConditionsCount = LogFactory.DBLoger.GetSqlResultList(sql);
            FlowLayoutPanel flowLayoutPanel1 = new FlowLayoutPanel();
            flowLayoutPanel1.AutoSize = true;
            // First pass finds the longest Remark so all labels can be padded to one width. payMax
            // is a field that only grows, so later calls keep the widest label seen so far.
            for (int i = 0; i < dbConditionsCount.Rows.Count; i++)
            {
                int tempMax = dbConditionsCount.Rows[i]["Remark"].ToString().Length;
                if (payMax < tempMax)
                {
                    payMax = tempMax;
                }
            }
            for (int i = 0; i < dbConditionsCount.Rows.Count; i++)
            {
                UCBtnFillet ucButton = new UCBtnFillet();
                // Left-pads with full-width spaces up to payMax; e.g. with payMax 4 a 2-character
                // label gets two leading spaces. The trimmed label goes to Tag, and Code goes to
                // Name, which btnOtherType_Click reads back as PayChannel.
                ucButton.BtnText = dbConditionsCount.Rows[i]["Remark"].ToString().PadLeft(payMax, '　');
                ucButton.Tag = dbConditionsCount.Rows[i]["Remark"].ToString().Trim();
                ucButton.Name = dbConditionsCount.Rows[i]["Code"].ToString();
                ucButton.Cursor = System.Windows.Forms.Cursors.Hand;
                ucButton.Width = 60;
                ucButton.Font = new Font(ucButton.Font.FontFamily, 10f, ucButton.Font.Style, ucButton.Font.Unit, ucButton.Font.GdiCharSet, ucButton.Font.GdiVerticalFont);
                ucButton.BtnColor = Color.FromArgb(255, 27, 180, 228);
                ucButton.BtnFontColor = System.Drawing.Color.White;
                ucButton.ForeColor = System.Drawing.Color.White;
                ucButton.Margin = new Padding(0, 3, 2, 3);
                ucButton.Dock = System.Windows.Forms.DockStyle.None;
                // Every generated button shares btnOtherType_Click, which tells them apart through
                // sender.
                ucButton.Click += new EventHandler(this.btnOtherType_Click);
                flowLayoutPanel1.Controls.Add(ucButton);
            }

            return flowLayoutPanel1;
        }
        private void btnOtherType_Click(object sender, EventArgs e)
        {
            // While the member box Tag is true these buttons ignore clicks; FrmOnload and Escape
            // in the member box set it back to false.
            if (Ext.ToBool(txtMobilePhone.Tag))
            {
                return;
            }
            decimal decAmount = ucKeyBoardAndPay.GetPayMoney();
            if (decAmount <= 0 || decAmount <= lastNotReceiveMoney)
            {
                FrmTips.ShowTipsInfo(this, "请输入正确的金额");
                return;
            }

            // sender must be one of the buttons built by DynamicPayMethod; the cast throws for
            // anything else.
            UCBtnFillet ucButton = (UCBtnFillet)sender;
            // All generated tenders use PayType.other and differ only by PayTypeName and
            // PayChannel. PayTypeName is the trimmed BtnText, so the full-width padding is
            // removed. PayChannel is the button Name, that is, the condition Code.
            PayType type = PayType.other;

            GiveChange(decAmount - lastNotReceiveMoney);
            if (paylist == null)
            {
                paylist = new List<WELVOLIN_Order_PayList>();
            }
            WELVOLIN_Order_PayList m = new WELVOLIN_Order_PayList();

            m.OrderPayId = IdWorker.Instance.nextId();
            m.OrderID = FrmMain.order.OrderID;
            m.ActualMoney = decAmount;
            m.GiveChange = 0;
            m.Identify = DBOperationType.Insert;
            m.IsVer = 1;
            m.PayDate = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            m.PayType = ((int)(type));
            m.PayTypeName = ucButton.BtnText.Trim();
            m.PayChannel = ucButton.Name;
            m.PayUserID = Common.LoginUser.UserPhone;
            m.PayUserName = Common.LoginUser.UseName;
            m.POSID = Common.POSID;
            m.ShouldMoney = 0;
            FrmMain.order.ActualMoney += decAmount;
            FrmMain.order.Pay_Date = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
            int org = FrmMain.order.PayType;
            paylist.Add(m);
            safeCash -= decAmount;
            // From here on the flow matches the WeChat handler: same save, rollback on 1, totals
            // event and finish check.
            int result = posOrderLogic.ModifyOrderPayMoney(FrmMain.order, paylist);
            if (result == 1)
            {
                safeCash += decAmount;
                FrmMain.order.ActualMoney -= decAmount;
                FrmMain.order.GiveChange = Ext.ToDecimal(FrmMain.order.GiveChange) - (decAmount - lastNotReceiveMoney);
                paylist.Remove(m);
                FrmTips.ShowTipsInfo(this, "支付失败");
                return;
            }
            decimal decDaiShou = FrmMain.order.ReceivableMoney;
            decimal decPay = FrmMain.order.ActualMoney;
            decimal decZhaoLing = decPay - decDaiShou;
            Common.CallOrderPayChangedEvent(decDaiShou, decPay, decZhaoLing);
            if (FrmMain.order.IsFinish == 1)
            {
                DoSubmit();
            }
        }

        /// <summary>
        /// 键盘按钮被点击后，左下侧的支付按钮
        /// </summary>
        private void KeyBoardDynamicPayMethod()
        {
            // Takes the pay-method grid control from ustFunction and clears its row highlight
            // before rebinding.
            UCKeyBorderPay payj = ustFunction.GetPayMoney();
            payj.ClearPayMethodRowColor();
            List<WELVOLIN_Order_PayList> jlist = payj.GetPayMethodData();
            // Seeds one zero-amount PayType.other row per enabled MD70 condition only when the
            // control holds no rows yet, so rows that already exist keep their amounts on later
            // calls.
            if (jlist.Count == 0)
            {
                string sql = "select * from S_SearchConditions where ParentCode='MD70' and DataStatus =1 order by OrderBy";
                DataTable dbConditionsCount = LogFactory.DBLoger.GetSqlResultList(sql);
                for (int i = 0; i < dbConditionsCount.Rows.Count; i++)
                {
                    WELVOLIN_Order_PayList p = new WELVOLIN_Order_PayList();
                    p.OrderPayId = IdWorker.Instance.nextId();
                    p.OrderID = FrmMain.order.OrderID;
                    p.ActualMoney = 0;
                    p.GiveChange = 0;
                    p.Identify = DBOperationType.Insert;
                    p.IsVer = 1;
                    p.PayDate = DateTime.Now.ToString(Consts.yyyymmddhhmmss);
                    p.PayType = ((int)(PayType.other));
                    p.PayTypeName = dbConditionsCount.Rows[i]["Remark"].ToString().Trim();
                    p.PayChannel = dbConditionsCount.Rows[i]["Code"].ToString().Trim();
                    p.PayUserID = Common.LoginUser.UserPhone;
                    p.PayUserName = Common.LoginUser.UseName;
                    p.POSID = Common.POSID;
                    p.ShouldMoney = 0;
                    jlist.Add(p);
                }
            }
            // With AutoGenerateColumns off, dgvModePayment shows only its designed columns for the
            // bound list.
            dgvModePayment.AutoGenerateColumns = false;
            dgvModePayment.DataSource = jlist;
        }
        /// <summary>
        /// 支付
        /// </summary>
        private void DoSubmit()
        {
            // Flags the in-memory order finished first; the flag is reset to 0 if the save fails,
            // so a later submit can retry.
            FrmMain.order.IsFinish = 1;
            // Reloads the stored order and copies the in-memory payment fields onto it, so the
            // save writes the latest totals, member data, pay date and change.
            WELVOLIN_Order order = posOrderLogic.GetOrderEntity(FrmMain.order.OrderID);

            WELVOLIN_Order_PayList p = null;
            // When exactly one tender was taken and the stored order has no positive PayType, that
            // tender's type becomes the order's; with none or several tenders the stored PayType
            // is kept.
            if (paylist != null && paylist.Count == 1)
            {
                p = paylist[0];
            }
            if (!(order.PayType > 0) && p != null)
            {
                order.PayType = p.PayType;
            }
            order.IsFinish = FrmMain.order.IsFinish;
            
            order.ActualMoney = FrmMain.order.ActualMoney;
            order.OrderMoneyDpay = FrmMain.order.OrderMoneyDpay;
            order.IsVip = FrmMain.order.IsVip;
            order.Pay_Date = FrmMain.order.Pay_Date;
            order.GiveChange = FrmMain.order.GiveChange;
            order.VipPhone = FrmMain.order.VipPhone;
            order.VipCard = FrmMain.order.VipCard;
            
            // Same convention as the tenders: 1 means failure, shown as an order-generation error,
            // and the form stays open.
            int result = posOrderLogic.ModifyOrderPayMoney(order, paylist);
            if (result == 1)
            {
                FrmTips.ShowTipsInfo(this, "生成订单失败");
                FrmMain.order.IsFinish = 0;
                return;
            }
            // Under the Common.SaveProSC_L lock the shared IsShowSaveProSC flag is cleared.
            // Common.RefreshResource is queued on the main form's thread through BeginInvoke, so
            // this method does not wait for it.
            lock (Common.SaveProSC_L)
            {
                Common.IsShowSaveProSC = false;

                FrmMain.frmMain.BeginInvoke(new Action(() => { Common.RefreshResource(); }));

                
            }

            //开钱箱
            if (Ext.ToBool(SystemParas.Instance.Print_AfterPrintOpenCashBox) &&
                order != null && order.PayType == ((int)(PayType.cash)) &&
                paylist != null && paylist.FindAll(q => q.PayType == ((int)(PayType.cash)))
                        .Sum(q => Ext.ToDecimal(q.ActualMoney))
                    > 
                    paylist.FindAll(q => q.PayType == ((int)(PayType.cash))).Sum(q => Ext.ToDecimal(q.GiveChange)))
            {
                // Opens only when Print_AfterPrintOpenCashBox is on, the order's PayType is cash,
                // and the cash rows in paylist took in more than they gave back. E.g. cash rows
                // with ActualMoney 100 and GiveChange 0 open the drawer; with no cash rows the
                // sums are 0 > 0 and it stays shut.
                CashBox.OpenCashBox();
            }

            // Reached only after a successful save, since a failed save returns earlier.
            this.Dispose();

        }

        #endregion

        #region 会员号输入框按键


        /// <summary>
        /// 按下Enter键
        /// </summary>
        void CheckDeposit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Tab runs the member lookup through btnOk_Click.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                btnOk_Click(btnOk, null);
            }
            // Escape clears the Tag flag that blocks the generated tender buttons and empties the
            // error label, without closing anything.
            if (e.KeyCode == Keys.Escape)
            {
                txtMobilePhone.Tag = false;
                labErrorMsg.Text = "";
            }
        }
        #endregion
    }
}
