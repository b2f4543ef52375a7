/*
 * Renders one shopping-cart entry as a single docked row and keeps it in step with the entity
 * passed to SetSource. SetSource fills the labels and quantity stepper while the row is frozen. It
 * also picks the quantity input mode from the code length. It detaches the NumChanged handler
 * while loading so a reload is not reported as a user change. The overrides forward stepping,
 * selection highlight and show/hide switches to the inner controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// One-line cart row: number, code, name, old and current price, quantity stepper, amount.
    /// Behaves as UCShopingCartItemTiling: a 13-character code gets a typed whole-number quantity.
    /// </summary>
    public class UCShopingCartItemLine : UCShopingCartItemBase
    {
        /// <summary>
        /// Thin strip on the left edge that turns red while the row is selected.
        /// </summary>
        private Panel Line;
        private Label lblSort;
        private Label lblCode;
        private Label lblGoodsName;
        private Label lblPrice1;
        private Label lblPrice2;
        private Label lblMoney;
        private UCNumTextBox ucNum;
        private UCSplitLine_H lblLine;

        public UCShopingCartItemLine()
        {
            InitializeComponent();
            ucNum.AddClick += ucNum_AddClick;
            ucNum.MinusClick += ucNum_MinusClick;
            SetControlMouseDown(lblSort, lblCode, lblGoodsName, lblPrice1, lblPrice2, lblMoney);
        }

        public override void SetSource(ShopingCartItemEntity entity)
        {
            try
            {
                // Paired with the unfreeze in finally, so the row is redrawn even if filling it
                // throws.
                ControlHelper.FreezeControl(this, true);
                // Only a code of exactly 13 characters lets the quantity be typed, and then only
                // as a positive whole number. Any other code, or a null code, makes the quantity
                // changeable by the buttons alone.
                if (entity.GoodsCode != null && entity.GoodsCode.Length == 13)
                {
                    ucNum.IsNumCanInput = true;
                    ucNum.InputType = TextInputType.PositiveInteger;
                }
                else
                {
                    ucNum.IsNumCanInput = false;
                    ucNum.InputType = TextInputType.Number;
                }
                DataSource = entity;
                lblSort.Text = entity.Sort.ToString();
                lblCode.Text = entity.GoodsCode;
                lblGoodsName.Text = entity.Name;
                lblPrice1.Text = entity.Price1;
                // The struck-through old price appears only when the old-price option is on and
                // the two price texts differ.
                lblPrice1.Visible = IsShowOldPrice && entity.Price1 != entity.Price2;
                lblPrice2.Text = WELVOLIN.Utils.Ext.ToDecimal(entity.Price2).ToString("C2");
                lblMoney.Text = WELVOLIN.Utils.Ext.ToDecimal(entity.Money).ToString("C2");
                // Detaching first means loading the entity's quantity does not run
                // ucNum_NumChanged. Detaching again before attaching also keeps repeated SetSource
                // calls from stacking the handler.
                ucNum.NumChanged -= new EventHandler(ucNum_NumChanged);
                // The stepper clamps to 0..9999, so a quantity outside that range is shown
                // clamped.
                if (ucNum.Num != entity.Num)
                    ucNum.Num = entity.Num;
                ucNum.NumChanged += new EventHandler(ucNum_NumChanged);
            }
            finally
            {
                ControlHelper.FreezeControl(this, false);
            }
        }

        public override void NumAddClick()
        {
            ucNum.NumAddClick();
        }

        public override void NumMinusClick()
        {
            ucNum.NumMinusClick();
        }

        public override void SetSelect(bool blnSelected)
        {
            this.BackColor = blnSelected ? Color.FromArgb(255, 247, 245) : Color.Transparent;
            Line.BackColor = blnSelected ? Color.FromArgb(255, 77, 59) : Color.Transparent;
        }

        protected override void SetIsShowCode(bool bln)
        {
            lblCode.Visible = bln;
        }

        protected override void SetIsShowOldPrice(bool bln)
        {
            // Needs DataSource to compare prices; before any SetSource the old price stays hidden.
            lblPrice1.Visible = bln && DataSource != null && DataSource.Price1 != DataSource.Price2;
        }

        protected override void SetIsCanModefyNum(bool bln)
        {
            ucNum.Enabled = bln;
        }

        /// <summary>
        /// Docked controls are laid out in reverse order of adding. lblLine, added last, takes the
        /// full-width bottom strip first, then the marker strip and number claim the left side, and
        /// lblGoodsName, added first, fills what remains. The stepper allows quantities from 0 to
        /// 9999.
        /// </summary>
        private void InitializeComponent()
        {
            this.Line = new Panel { Dock = DockStyle.Left, Width = 8, BackColor = Color.Transparent };
            this.lblSort = new Label { Dock = DockStyle.Left, Width = 36, Font = new Font("微软雅黑", 10F), TextAlign = ContentAlignment.MiddleCenter };
            this.lblCode = new Label { Dock = DockStyle.Left, Width = 120, Font = new Font("微软雅黑", 10F), TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ControlDarkDark };
            this.lblGoodsName = new Label { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 12F), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            this.lblPrice1 = new Label { Dock = DockStyle.Right, Width = 70, Font = new Font("微软雅黑", 10F, FontStyle.Strikeout), ForeColor = Color.FromArgb(73, 119, 232), TextAlign = ContentAlignment.MiddleRight };
            this.lblPrice2 = new Label { Dock = DockStyle.Right, Width = 80, Font = new Font("微软雅黑", 10F), ForeColor = SystemColors.ControlDarkDark, TextAlign = ContentAlignment.MiddleRight };
            this.ucNum = new UCNumTextBox { Dock = DockStyle.Right, Width = 130, Padding = new Padding(2, 6, 2, 6), MinValue = 0m, MaxValue = 9999m, Num = 1m, KeyBoardType = KeyBoardType.UCKeyBorderNum };
            this.lblMoney = new Label { Dock = DockStyle.Right, Width = 90, Font = new Font("微软雅黑", 12F), ForeColor = Color.Red, TextAlign = ContentAlignment.MiddleRight };
            this.lblLine = new UCSplitLine_H { Dock = DockStyle.Bottom };
            this.SuspendLayout();
            this.Controls.Add(this.lblGoodsName);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblPrice1);
            this.Controls.Add(this.lblPrice2);
            this.Controls.Add(this.ucNum);
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.Line);
            this.Controls.Add(this.lblLine);
            this.BackColor = Color.White;
            this.Name = "UCShopingCartItemLine";
            this.Size = new Size(592, 50);
            this.ResumeLayout(false);
        }
    }
}
