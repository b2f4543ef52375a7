/*
 * Weighing dialog for one goods item. It picks a unit price, listens to a shared scale-reading
 * event, and fills weight and money from stable readings, either automatically or when the weigh
 * button is pressed. Typing an amount into the money box works the other way, dividing by the unit
 * price to get the weight. Code that writes both fields first detaches the money text-change
 * handler so its own write does not trigger that reverse calculation. DoEnter accepts the dialog
 * only when both values are above zero.
 */
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System;
using System.Windows.Forms;
using SysParasType = WELVOLIN.Common.Sys.SystemParas;
using WeightResult = WELVOLIN.Common.WeightScale.ComWeightScale.WeightResult;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmGoodsWeigh : FrmWithOKCancel1
    {
        decimal _UnitPrice = 1;


        readonly WELVOLIN_Goods _Goods;

        WeightResult _LastResult;

        /// <param name="goods"></param>
        public FrmGoodsWeigh(WELVOLIN_Goods goods)
        {
            // The promotion price applies only when the flag is 1 and the end time has not passed.
            // A null price becomes 0, which makes money and weight 0, and DoEnter then rejects
            // them.
            if (goods.Is_promotion == 1 &&
              goods.Promotion_endtime.ToDate() >= DateTime.Now)
            {
                this._UnitPrice = goods.Promotion_price ?? 0;//促销价

            }
            else
            {
                this._UnitPrice = goods.Price_unit ?? 0;
            }
            this._Goods = goods;
            InitializeComponent();
            string name = goods.Name;
            // A name longer than 13 characters keeps its first 12 characters plus "...".
            if (name.Length > 13)
            {
                name = name.Substring(0, 12) + "...";
            }
            this.Title = $"{ "称重"}{name}";
            this.txtMoney.txtInput.TextChanged += new EventHandler(txtMoney_TextChanged);
            WELVOLIN.POS.Helpers.Common.WightResultEvent += new EventHandler(Common_WightResultEvent);
        }
        void Common_WightResultEvent(object sender, EventArgs e)
        {
            WeightResult result = sender as WeightResult;
            // Readings that Equals matches to the stored one are dropped, so only changes reach
            // the UI.
            if (result.Equals(this._LastResult))
            {
                return;
            }
            this._LastResult = result;
            // The event may be raised off the UI thread, so control updates are marshalled onto
            // it.
            if (this.InvokeRequired)
            {
                ControlHelper.ThreadInvokerControl(this, new Action(delegate
                {
                    this.ApplyWightResultEvent(result);
                }));
            }
            else
            {
                this.ApplyWightResultEvent(result);
            }
          
        }
        private void ApplyWightResultEvent(WeightResult result)
        {
            if (result.IsStable == false)
            {                  
                this.lblWeightPrice2.Image = Properties.Resources.lock_close;
            }
            else
            {                    
                this.lblWeightPrice2.Image = Properties.Resources.lock_open;
                // Auto-fill needs the system parameter to equal "是" and a positive weight.
                // Unstable or zero readings only update the lock icon and label.
                if (SysParasType.Instance.WeightScale_AutoGetWeight == "是" && result.Weight > 0)
                {
                    // Without detaching, the money write would re-derive weight from the
                    // whole-number text. For example, price 12.5 and weight 0.846 show money as
                    // "11", and 11 / 12.5 = 0.88 would overwrite the weight.
                    this.txtMoney.txtInput.TextChanged -= new EventHandler(txtMoney_TextChanged);
                    this.Weigh = this._LastResult.Weight.ToDecimal(3);
                    this.Money = (this._UnitPrice * this._LastResult.Weight).ToDecimal(2);
                    this.txtWeigh.InputText = this.Weigh.ToString("0.0");
                    this.txtMoney.InputText = this.Money.ToString("0");
                    this.txtMoney.txtInput.TextChanged += new EventHandler(txtMoney_TextChanged);
                }
            }
            this.lblWeightPrice.Text = "重量" + result.Weight.ToString("0.0");

        }
        /// <summary>
        /// 重量
        /// </summary>
        public decimal Weigh { get; private set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Money { get; private set; }

        #region 输入完成触发重新计算
        void txtMoney_TextChanged(object sender, EventArgs e)
        {

            decimal money = this.txtMoney.InputText.ToDecimal();
            // A zero unit price yields weight 0 instead of dividing by zero. For example, money 25
            // at price 12.5 gives weight "2.000".
            decimal web = this._UnitPrice == 0 ? 0M : money / this._UnitPrice;
            // Fields are written only when the computed weight differs from the box, so an
            // unchanged value is not rewritten.
            if (web != this.txtWeigh.InputText.ToDecimal())
            {
                this.txtWeigh.InputText = web.ToString("0.000");
                this.Weigh = web.ToDecimal(3);
                this.Money = money.ToDecimal(2);
            }
        }
        #endregion


        protected override void DoEnter()
        {
            // Both properties must be positive. Otherwise a tip is shown and the dialog stays
            // open.
            if (this.Weigh > 0 && this.Money > 0)
            {
                base.DoEnter();
            }
            else
            {
                FrmTips.ShowTipsInfo(this, "重量和金额必须大于0");
            }
        }

        #region 页面加载关闭相关
        private void FrmGoodsWeigh_VisibleChanged(object sender, EventArgs e)
        {
            // The timer and the scale subscription run only while the dialog is visible.
            this.timer1.Enabled = this.Visible;
            // The handler is removed before being added, so it stays attached only once, even
            // though the constructor subscribed too. While hidden, it stays detached.
            WELVOLIN.POS.Helpers.Common.WightResultEvent -= new EventHandler(Common_WightResultEvent);
            if (this.Visible)
            {
                WELVOLIN.POS.Helpers.Common.WightResultEvent += new EventHandler(Common_WightResultEvent);
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick moves focus back to the money input, first the container and then its
            // inner text box.
            this.ActiveControl = this.txtMoney;
            this.ActiveControl = this.txtMoney.txtInput;//激活
        }
        #endregion

        /// <summary>
        /// 取最近一次称重结果
        /// </summary>
        private void btnGetWeigh_BtnClick(object sender, EventArgs e)
        {
            // This is the latest distinct reading stored by the event handler. It is null until
            // the first reading arrives.
            WeightResult model = this._LastResult;
            if (model == null)
            {
                return;
            }
            if (!model.IsStable)
            {
                FrmTips.ShowTipsInfo(this, "重量不稳定，请稍后再试");
                return;
            }
            if (model.Weight <= 0)
            {
                FrmTips.ShowTipsInfo(this, "重量为0，请放上商品");
                return;
            }
            // Same detach and re-attach as the auto-fill path, for the same reason.
            this.txtMoney.txtInput.TextChanged -= new EventHandler(txtMoney_TextChanged);
            this.Weigh = model.Weight.ToDecimal(3);
            this.Money = (this._UnitPrice * model.Weight).ToDecimal(2);
            this.txtWeigh.InputText = this.Weigh.ToString("0.0");
            this.txtMoney.InputText = this.Money.ToString("0");
            this.txtMoney.txtInput.TextChanged += new EventHandler(txtMoney_TextChanged);
        }
    }
}
