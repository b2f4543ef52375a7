/*
 * A WinForms cart row that shows one cart entry: its index, a name trimmed to fit, the old and
 * current price, the line amount, and a quantity box (ucNum). SetSource copies an entity into
 * these labels and syncs ucNum with its NumChanged handler detached. The constructor wires ucNum's
 * add and minus buttons, and NumAddClick and NumMinusClick forward to the same box. SetSelect
 * marks the row by tinting it and colouring the 8-pixel Line strip on its left.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WELVOLIN.Utils;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// 平铺购物车商品控件
    /// </summary>
    public class UCShopingCartItemTiling : UCShopingCartItemBase
    {
        public UCShopingCartItemTiling()
        {
            InitializeComponent();
            ucNum.AddClick += new EventHandler(ucNum_AddClick);
            ucNum.MinusClick += new EventHandler(ucNum_MinusClick);
            SetControlMouseDown(lblSort, lblGoodsName, lblPrice1, lblPrice2, lblMoney);
        }

        /// <summary>
        /// 设置购物车实体
        /// </summary>
        /// <param name="entity">实体对象</param>
        public override void SetSource(ShopingCartItemEntity entity)
        {
            try
            {
                // Freezing batches the label updates. The finally block unfreezes even if a step
                // throws, for example a null entity failing at GoodsCode.
                ControlHelper.FreezeControl(this, true);

                // Only a GoodsCode of exactly 13 characters lets the user type a quantity, and
                // then only positive integers. Any other code can be changed only through the
                // buttons.
                if (entity.GoodsCode.Length == 13)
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

                lblSort.Text = entity.Sort + "号";

                // Cuts the name to what fits the label's current pixel width in its font.
                string sText = ControlHelper.GetSubString(entity.Name, lblGoodsName.Width, lblGoodsName.CreateGraphics(), lblGoodsName.Font);
                lblGoodsName.Text = sText;

                // The old price appears only when it differs from Price2. The designer gives it a
                // struck-out font, and it is shown as the raw string.
                if (entity.Price1 != entity.Price2)
                {
                    lblPrice1.Text = entity.Price1;
                    lblPrice1.Visible = true;
                }
                else
                {
                    lblPrice1.Visible = false;
                }

                // Formats with the current culture's currency and two decimals, so "12.5" under
                // zh-CN becomes ¥12.50.
                lblPrice2.Text = WELVOLIN.Utils.Ext.ToDecimal(entity.Price2).ToString("C2");

                lblMoney.Text = WELVOLIN.Utils.Ext.ToDecimal(entity.Money).ToString("C2");

                // Removing the handler first stops the Num assignment from raising NumChanged.
                // Re-adding it afterwards keeps exactly one subscription across repeated calls.
                ucNum.NumChanged -= new EventHandler(ucNum_NumChanged);

                if (ucNum.Num != entity.Num)
                    ucNum.Num = entity.Num;

                ucNum.NumChanged += new EventHandler(ucNum_NumChanged);
            }
            finally 
            {
                ControlHelper.FreezeControl(this, false);
            }
        }

        /// <summary>
        /// 添加数量
        /// </summary>
        public override void NumAddClick()
        {
            ucNum.NumAddClick();
        }

        /// <summary>
        /// 减少数量
        /// </summary>
        public override void NumMinusClick()
        {
            ucNum.NumMinusClick();
        }

        /// <summary>
        /// 是否选择商品项
        /// </summary>
        /// <param name="blnSelected"></param>
        public override void SetSelect(bool blnSelected)
        {
            // Selected rows get a pale red background and a red left strip. Deselected rows become
            // transparent, showing the parent's colour rather than the designer's white.
            if (blnSelected)
            {
                this.BackColor = Color.FromArgb(255, 247, 245);
                Line.BackColor = Color.FromArgb(255, 77, 59);
            }
            else
            {
                this.BackColor = Color.Transparent;
                Line.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblSort = new System.Windows.Forms.Label();
            this.lblLine = new UCSplitLine_H();
            this.lblGoodsName = new System.Windows.Forms.Label();
            this.panelRemark = new System.Windows.Forms.Panel();
            this.ucNum = new WELVOLIN.Controls.Controls.UCNumTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblMoney = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPrice1 = new System.Windows.Forms.Label();
            this.lblPrice2 = new System.Windows.Forms.Label();
            this.Line = new System.Windows.Forms.Panel();
            this.lblBody = new System.Windows.Forms.Panel();
            this.panelRemark.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.lblBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSort
            // 
            this.lblSort.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSort.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSort.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblSort.Location = new System.Drawing.Point(8, 0);
            this.lblSort.Name = "lblSort";
            this.lblSort.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSort.Size = new System.Drawing.Size(36, 89);
            this.lblSort.TabIndex = 0;
            this.lblSort.Text = "1号";
            this.lblSort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLine.Location = new System.Drawing.Point(8, 89);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(475, 1);
            this.lblLine.TabIndex = 1;
            this.lblLine.TabStop = false;
            // 
            // lblGoodsName
            // 
            this.lblGoodsName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGoodsName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblGoodsName.Location = new System.Drawing.Point(44, 0);
            this.lblGoodsName.Name = "lblGoodsName";
            this.lblGoodsName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGoodsName.Size = new System.Drawing.Size(439, 28);
            this.lblGoodsName.TabIndex = 4;
            this.lblGoodsName.Text = "商品名称";
            // 
            // panelRemark
            // 
            this.panelRemark.Controls.Add(this.ucNum);
            this.panelRemark.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRemark.Location = new System.Drawing.Point(285, 0);
            this.panelRemark.Name = "panelRemark";
            this.panelRemark.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.panelRemark.Size = new System.Drawing.Size(154, 61);
            this.panelRemark.TabIndex = 6;
            // 
            // ucNum
            // 
            this.ucNum.InputType = WELVOLIN.Controls.Controls.TextInputType.Number;
            this.ucNum.IsNumCanInput = true;
            this.ucNum.KeyBoardType = KeyBoardType.UCKeyBorderNum;
            this.ucNum.Location = new System.Drawing.Point(9, 12);
            this.ucNum.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.ucNum.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucNum.Name = "ucNum";
            this.ucNum.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ucNum.Padding = new System.Windows.Forms.Padding(2);
            this.ucNum.Size = new System.Drawing.Size(137, 40);
            this.ucNum.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblMoney);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(285, 49);
            this.panel3.TabIndex = 7;
            // 
            // lblMoney
            // 
            this.lblMoney.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblMoney.ForeColor = System.Drawing.Color.Red;
            this.lblMoney.Location = new System.Drawing.Point(0, 20);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(285, 20);
            this.lblMoney.TabIndex = 7;
            this.lblMoney.Text = "￥0.00";
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblPrice1);
            this.panel2.Controls.Add(this.lblPrice2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(285, 20);
            this.panel2.TabIndex = 8;
            // 
            // lblPrice1
            // 
            this.lblPrice1.AutoSize = true;
            this.lblPrice1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrice1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Strikeout);
            this.lblPrice1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.lblPrice1.Location = new System.Drawing.Point(105, 0);
            this.lblPrice1.Name = "lblPrice1";
            this.lblPrice1.Size = new System.Drawing.Size(67, 19);
            this.lblPrice1.TabIndex = 7;
            this.lblPrice1.Text = "￥0.00";
            this.lblPrice1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPrice2
            // 
            this.lblPrice2.AutoSize = true;
            this.lblPrice2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrice2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblPrice2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblPrice2.Location = new System.Drawing.Point(0, 0);
            this.lblPrice2.Name = "lblPrice2";
            this.lblPrice2.Size = new System.Drawing.Size(105, 19);
            this.lblPrice2.TabIndex = 6;
            this.lblPrice2.Text = "￥0.00";
            this.lblPrice2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Line
            // 
            this.Line.BackColor = System.Drawing.Color.Transparent;
            this.Line.Dock = System.Windows.Forms.DockStyle.Left;
            this.Line.Location = new System.Drawing.Point(0, 0);
            this.Line.Name = "Line";
            this.Line.Size = new System.Drawing.Size(8, 90);
            this.Line.TabIndex = 8;
            // 
            // lblBody
            // 
            this.lblBody.Controls.Add(this.panel3);
            this.lblBody.Controls.Add(this.panelRemark);
            this.lblBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBody.Location = new System.Drawing.Point(44, 28);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(439, 61);
            this.lblBody.TabIndex = 9;
            // 
            // UCShopingCartItemTiling
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblGoodsName);
            this.Controls.Add(this.lblBody);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.Line);
            this.Name = "UCShopingCartItemTiling";
            this.Size = new System.Drawing.Size(483, 90);
            this.panelRemark.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.lblBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Nothing in this class assigns this field, so Dispose's null check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSort;
        private System.Windows.Forms.Label lblGoodsName;
        private System.Windows.Forms.Label lblPrice2;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.Label lblPrice1;
        private UCNumTextBox ucNum;
        private UCSplitLine_H lblLine;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelRemark;
        private System.Windows.Forms.Panel lblBody;
        private System.Windows.Forms.Panel Line;
    }
}
