/*
 * Runs the cash float window for a shift. On load it hides the cash-in, cash-out, quit and
 * last-balance controls when a shift is starting, and can rebuild the row list through InitObject.
 * It then shows the last balance and the amount to confirm, and binds the rows to the grid through
 * a BindingSource. InitObject and GetLastTotalMoney both look up the current user's
 * WELVOLIN_SignInOutInfo records, and an open record (ExitDate null) means no previous balance is
 * used. The amount placed in txtMoney is read back by BackUpMoney and checked by ValidField.
 */
using WELVOLIN.Common;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls.Other;
using WELVOLIN.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SqlSugar;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Controls;
using WELVOLIN.POS.ReportPrinter;
using WELVOLIN.POS.Common;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.View.AtyContainer;
using WELVOLIN.POS.Api;
using WELVOLIN.POS.Models;
using WELVOLIN.POS.Controls;
using WELVOLIN.Pos.Dal;
using WELVOLIN.Utils;
using System.Windows.Forms.DataVisualization.Charting;
using WELVOLIN.Controls.Helpers;
using WELVOLIN.DBUpdater;
using WELVOLIN.Bll;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 收银员确认窗口.
    /// </summary>
    public partial class FrmInOrOutMoney : FrmWithTitle
    {
        public FrmInOrOutMoney()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read in the Load handler, where true rebuilds the row list, and in InitObject, where it
        /// decides whether the float row may be added.
        /// </summary>
        public bool IsCanEdit = false;//是否可编辑，当step=startshift时传入，允许开班修改备用金。

        /// <summary>
        /// Only compared with null, in InitObject: while it is null and IsCanEdit is true, the
        /// float row may still be added when no shift record is open and no sale is in progress.
        /// </summary>
        public decimal? OnceEditTotalMoney = null;


        /// <summary>
        /// 交接班流程：1，startShift 开班=》准备备用金流程，2，交接班，交班=》盘点收银员交款
        /// </summary>
        public EShiftChangeStep step { get; set; } = EShiftChangeStep.startShift;
        public ETurnToNew dialogResult { get; set; } = ETurnToNew.back;
    
        /// <summary>
        /// Null when txtMoney is empty, otherwise the text converted to decimal, so callers can
        /// tell "not entered" from 0.
        /// </summary>
        public decimal? BackUpMoney
        {
            get
            {
                if (!this.txtMoney.IsEmptyOrNull())
                {
                    return Convert.ToDecimal(this.txtMoney.Text);
                }
                return null;
            }
        }

        /// <summary>
        /// Creates the controls with layout suspended and grid and binding initialisation begun,
        /// then hooks Load and ends both in reverse order; Load is the only event wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMoney = new UpDownNumeric();

            this.listDataGrid = new DataGridView();
            this.cust_InOrOutReason = new Others.Cust_InOrOutReason();
            this._printer = new WELVOLIN.POS.ReportPrinter.Printer();
            this.panel8 = new Panel();
            this.panel7 = new Panel();
            this.panel4 = new Panel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panelDataGrid = new Panel();
            this.panelDigit = new Panel();
            this.btnInCash = new Button();
            this.btnOutCash = new Button();
            this.btnMoney = new Button();
            this.btnSubmit = new Button();
            this.btnQuit = new Button();
            this.lbLastTotalMoney = new Label();
            this.listDataGridSource = new List<WELVOLIN_InOrOutMoney>();
            this.addGoodPanel = new Panel();
            this.panMoney = new Panel();
            this.lbmsg = new Label();
            this.BindingSource = new BindingSource(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.listDataGrid)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.panelDigit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.SuspendLayout();

            this.Load += new System.EventHandler(this.FrmInOrOutMoney_Load);

            ((System.ComponentModel.ISupportInitialize)(this.listDataGrid)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.panelDigit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        //窗口加载方法
        private void FrmInOrOutMoney_Load(object sender, EventArgs e)
        {
            if (this.step == EShiftChangeStep.startShift)
            {
                //交接班前,隐藏一些按钮
                this.btnInCash.Visible = false;
                this.btnOutCash.Visible = false;
                this.btnQuit.Visible = false;
                this.lbLastTotalMoney.Visible = false;
            }
            // The list is cleared before InitObject so rows from an earlier open of the form are
            // not kept.
            if (this.IsCanEdit == true)
            {
                this.listDataGridSource.Clear();
                this.InitObject();

            }
            // The return value is ignored; the call is made for the label text it sets.
            GetLastTotalMoney();
            SetMoneyText();
            //数据绑定到datagridview
            BindingSource.DataSource = this.listDataGridSource;
            // Bound only after the list is filled, so the grid shows the rows built above.
            this.listDataGrid.DataSource = this.BindingSource;


            IsLoaded = true;
        }

        #region 属性或方法

        /// <summary>
        /// 设置金额文本信息
        /// </summary>
        public void SetMoneyText()
        {
            // In startShift only rows with InOrOut 0 are summed, otherwise every row.
            decimal money = 0;
            var payTypes = BllPaytype.GetPaytypes(App.Company.CompanyCode);
            var signInOut = HelperOffSell.CurrentSignInOut;
            // ZeroIfNull lets a shift record with no standard money pass 0 instead of null.
            var xse = BllPaytype.CalcActualAmount(payTypes, signInOut.StardardMoney.ZeroIfNull(), signInOut.FirstUserId);
            if (this.step == EShiftChangeStep.startShift)
            {
                money = this.listDataGridSource.Where(s => s.InOrOut == 0).Sum(m => m.ChangeMoney);
            }
            else
            {
                money = this.listDataGridSource.Sum(m => m.ChangeMoney);
            }

            // Sales total as sold plus returned minus already refunded, e.g. 100 + 20 - 5 = 115;
            // it only feeds the hidden lbmsg text.
            decimal zsje = App.TempOffSell.Sell.Sell_Money + App.TempOffSell.Sell.Sell_ReturnMoney - App.TempOffSell.Sell.Sell_HaveReturn;
            decimal real_balance = 0; //实际余额
            real_balance = xse;
            // The box shows xse, not the row sum, formatted with the app's currency format.
            this.txtMoney.Text = real_balance.ToString(Constant.CurrenyFormat);
            this.lbmsg.Text = string.Format("备用金{0}  + 商品销售额{1} ", real_balance, zsje);
            this.lbmsg.Visible = false;
        }

        /// <summary>
        /// 刚刚交班的时候查询出来上一次的余额，如果没有交班，获取正常的余额数。
        /// </summary>
        /// <returns></returns>
        public decimal? GetLastTotalMoney()
        {
            decimal? money = null;

            WELVOLIN_SignInOutInfo signInOutInfo = UtilDbQuery.GetOneEntity<WELVOLIN.Models.WELVOLIN_SignInOutInfo>(s => s.FirstUserId == App.User.PKID && s.ExitDate == null);
            // An open record for this user short-circuits with null and leaves the label
            // unchanged.
            if (signInOutInfo != null) return money;
            //交班后，一个收银员2次交一次班，取最低一次的余额
            WELVOLIN.Models.WELVOLIN_SignInOutInfo signInOutInfonew = UtilDbQuery.GetTopEntity<WELVOLIN_SignInOutInfo>(s => s.FirstUserId == App.User.PKID && s.ExitDate != null, "StardardMoney asc", 1, 1);

            if (signInOutInfonew != null)
            {
                money = signInOutInfonew.StardardMoney;
                //加载上次余额文本
                this.lbLastTotalMoney.Text = "(上次余额:" + money + ")";
            }
            return money;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public decimal? InitObject(decimal? money = null)
        {
            // Only acts in startShift; in other steps the list is untouched and money is returned
            // as passed. canSumbit stays true when a record is open or a sale exists.
            bool canSumbit = true;
            if (this.step == EShiftChangeStep.startShift)
            {
                if (money == null)
                {

                    //如果是交接班后点开班，不用全部清零.
                    var signInOutInfos = UtilDbQuery.GetOneEntity<WELVOLIN.Models.WELVOLIN_SignInOutInfo>(s => s.FirstUserId == App.User.PKID && s.ExitDate == null);

                    // With no open record and no sale in progress, the row is added only if
                    // editing is allowed and no value was set yet.
                    if (signInOutInfos == null)
                    {
                        //里面清零,因为临近还有2张单据，正在销售中
                        if (App.TempOffSell.Sell.Sell_ID != null)
                        {
                        }
                        else
                        {
                            // 点击提交时，还为初始化值，则仍然可编辑；已经设置后不能改；
                            if (IsCanEdit == true && OnceEditTotalMoney == null)
                            {
                                canSumbit = true;
                            }
                            else
                            {
                                canSumbit = false;
                            }
                        }
                    }

                    // Returns null when a record is open, so the float row then holds 0; with no
                    // open record and a lowest closed balance of 200, the row holds 200.
                    money = GetLastTotalMoney();

                }
                // Cleared even when canSumbit is false, so the list can end up empty while money
                // is still returned.
                this.listDataGridSource.Clear();
                //非购物情况下，才清零
                if (canSumbit)
                {
                    // Local sign-in data is cleared just before the float row is added.
                    FormLocalSave.ClearSignIn();

                    WELVOLIN_InOrOutMoney inOutMoney = new WELVOLIN_InOrOutMoney();
                    inOutMoney.ChangeMoney = (decimal)(money == null ? 0 : money);
                    inOutMoney.ChangeTime = App.NowTime;
                    // InOrOut 0 marks the row that SetMoneyText sums in startShift.
                    inOutMoney.InOrOut = 0;
                    inOutMoney.Remark = "交接班-备用金";
                    this.listDataGridSource.Add(inOutMoney);

                }
            }
            return money;
        }

        /// <summary>
        /// An empty box returns SUCCESS; a negative amount is rejected only outside startShift.
        /// </summary>
        public EErrorCode ValidField()
        {
            if (!string.IsNullOrEmpty(this.txtMoney.Text))
            {
                // decimal.Parse expects the box to hold a number at this point.
                if (decimal.Parse(this.txtMoney.Text) < 0)
                {
                    if (this.step != EShiftChangeStep.startShift)
                    {
                        return EErrorCode.SHIFT_CHANGE_ACCOUNT_WITH_CASH_SHORT;
                    }
                }
            }
            return EErrorCode.SUCCESS;
        }

        #endregion


        #region Designer

        private UpDownNumeric txtMoney;
        private DataGridView listDataGrid;
        private Others.Cust_InOrOutReason cust_InOrOutReason;
        private ReportPrinter.Printer _printer;
        /// <summary>
        /// Rows shown in the grid; SetMoneyText sums their ChangeMoney.
        /// </summary>
        private List<WELVOLIN.Models.WELVOLIN_InOrOutMoney> listDataGridSource;
        private Panel panel8;
        private Panel panel7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelDataGrid;
        private System.Windows.Forms.Panel panelDigit;
        private Button btnInCash;
        private Button btnOutCash;
        private Button btnMoney;
        private Button btnSubmit;
        private Button btnQuit;
        private System.Windows.Forms.Panel addGoodPanel;
        private System.Windows.Forms.Panel panMoney;
        private System.Windows.Forms.Label lbmsg;
        private System.Windows.Forms.Label lbLastTotalMoney;
        private BindingSource BindingSource;
        #endregion
    }
}
