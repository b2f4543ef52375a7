/*
 * Shows one return-order line as a row of labels plus a numeric stepper, and keeps the bound
 * entity's ReturnNum in step with that stepper. The constructor wires the stepper's plus, minus
 * and value-changed events. Plus, minus and mouse-down on most cells raise ItemClick, so the host
 * can react, for example by calling SetSelect. A value change rewrites ReturnNum, re-binds the
 * entity through SetSource so the stepper shows the clamped value, and then raises SourceChanged.
 * Stepper changes do nothing until SetSource has bound an entity.
 */
using WELVOLIN.Controls.Properties;
using WELVOLIN.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    [ToolboxItem(false)]
    public class UCReturnOrderItem : UserControl
    {
        #region
        public UCReturnOrderItem()
        {
            InitializeComponent();
            // The plus and minus handlers only forward to ItemClick; the quantity itself is
            // handled in ucNum_NumChanged, which these registrations also wire.
            this.ucNum.AddClick += new EventHandler(ucNum_AddClick);
            this.ucNum.MinusClick += new EventHandler(ucNum_MinusClick);
            this.ucNum.NumChanged += new EventHandler(ucNum_NumChanged);
        }
        #endregion
        /// <summary>
        /// 减号按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ucNum_MinusClick(object sender, EventArgs e)
        {
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }

        /// <summary>
        /// 加号按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ucNum_AddClick(object sender, EventArgs e)
        {
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }
        /// <summary>
        /// 要显示的数据源
        /// </summary>
        private ReturnOrderItemEntity _dataSource;

        #region 事件
        /// <summary>
        /// 数据源改变事件
        /// </summary>
        [Category("自定义"), Description("数据源改变事件")]
        public event EventHandler SourceChanged;

        /// <summary>
        /// 项选中事件
        /// </summary>
        [Category("自定义")]
        [Description("项选中事件")]
        public event EventHandler ItemClick;

        /// <summary>
        /// The setter is private, so the entity is bound only through SetSource, which also
        /// refreshes every label.
        /// </summary>
        public ReturnOrderItemEntity DataSource
        {
            get
            {
                return _dataSource;
            }
            private set
            {
                _dataSource = value;
            }
        }

        /// <summary>
        /// 加减一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ucNum_NumChanged(object sender, EventArgs e)
        {
            // A null DataSource means SetSource has not run yet, so the change is dropped and
            // SourceChanged is not raised.
            if (DataSource == null)
            {
                return;
            }
            // For codes of length 5 the quantity is all or nothing. Any increase jumps to the full
            // CanReturnNum and any decrease drops to 0. For example, with CanReturnNum "3" and
            // ReturnNum 0, pressing plus to 1 sets ReturnNum to 3. An equal value leaves ReturnNum
            // unchanged.
            if (DataSource.Code.Length == 5)
            {
                if (Ext.ToDecimal(sender) > DataSource.ReturnNum)
                {
                    DataSource.ReturnNum = Ext.ToDecimal(DataSource.CanReturnNum);
                }
                else if (Ext.ToDecimal(sender) < DataSource.ReturnNum)
                {
                    DataSource.ReturnNum = 0;
                }
            }
            else
            {
                // Otherwise the new value is taken as is and capped at CanReturnNum. For example,
                // 7 with CanReturnNum "4" becomes 4.
                DataSource.ReturnNum = Ext.ToDecimal(sender);
                if (DataSource.ReturnNum > Ext.ToDecimal(DataSource.CanReturnNum))
                {
                    DataSource.ReturnNum = Ext.ToDecimal(DataSource.CanReturnNum);
                }
            }
            // Re-binding writes the possibly clamped ReturnNum back into the stepper, so the shown
            // number matches the entity before listeners are told.
            SetSource(DataSource);
            if (SourceChanged != null)
            {
                SourceChanged(this, e);
            }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 设置选中状态
        /// </summary>
        /// <param name="blnSelected"></param>
        public void SetSelect(bool blnSelected)
        {
            if (blnSelected)
            {
                // When selected, the row gets a light background and the 8-pixel strip on its left
                // edge is coloured.
                BackColor = Color.FromArgb(255, 247, 245);
                pnlSelected.BackColor = Color.FromArgb(255, 77, 59);
                return;
            }
            BackColor = Color.Transparent;
            pnlSelected.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Item项鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="entity"></param>
        public void SetSource(ReturnOrderItemEntity entity)
        {
            try
            {
                // FreezeControl(true) is paired with FreezeControl(false) in the finally block, so
                // the control is unfrozen even if entity is null and the first property read
                // throws.
                this.FreezeControl(true);
                DataSource = entity;
                labelNum.Text = entity.Sort.ToString();
                lbName.Text = entity.Name;
                lbPrice.Text = entity.Price;
                lbNum.Text = entity.Num;
                lbCode.Text = entity.Code;
                lbCanReturnNum.Text = entity.CanReturnNum;
                // The stepper is only assigned when its value differs from ReturnNum, so an equal
                // value is not reassigned.
                if (ucNum.Num != entity.ReturnNum)
                {
                    ucNum.Num = entity.ReturnNum;
                }
                // The stepper is hidden when CanReturnNum converts to 0 or less, so nothing can be
                // returned from that line.
                if (Ext.ToDecimal(entity.CanReturnNum) <= 0)
                {
                    ucNum.Visible = false;
                }
                else
                {
                    ucNum.Visible = true;
                }
                lbReturnOrder.Visible = entity.ReturnOrder;
            }
            finally
            {
                this.FreezeControl(false);
            }
        }
        /// <summary>
        /// 模拟按下+
        /// </summary>
        public void NumAddClick()
        {
            // Simulates a press on the stepper, so callers get the same ItemClick and NumChanged
            // handling as a real click.
            ucNum.NumAddClick();
        }
        /// <summary>
        /// 模拟按下-
        /// </summary>
        public void NumMinusClick()
        {
            ucNum.NumMinusClick();
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The row is a 7-column table. The name column takes the remaining width and the others
        /// are fixed. The return-order mark shares the last cell with the stepper.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNum = new System.Windows.Forms.Label();
            this.lbCode = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbNum = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.lbCanReturnNum = new System.Windows.Forms.Label();
            this.pnlNum = new System.Windows.Forms.Panel();
            this.ucNum = new UCNumTextBox();
            this.lbReturnOrder = new System.Windows.Forms.Label();
            this.ucSplitLine_H1 = new UCSplitLine_H();
            this.pnlSelected = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.labelNum, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbName, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbNum, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbPrice, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbCanReturnNum, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlNum, 6, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 0);
            this.tableLayoutPanel1.Name = "";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(885, 59);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // labelNum
            // 
            this.labelNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNum.Font = new System.Drawing.Font("", 12F);
            this.labelNum.Location = new System.Drawing.Point(3, 0);
            this.labelNum.Name = "";
            this.labelNum.Size = new System.Drawing.Size(44, 59);
            this.labelNum.TabIndex = 8;
            this.labelNum.Text = "";
            this.labelNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lbCode
            // 
            this.lbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCode.Font = new System.Drawing.Font("", 12F);
            this.lbCode.Location = new System.Drawing.Point(53, 0);
            this.lbCode.Name = "";
            this.lbCode.Size = new System.Drawing.Size(144, 59);
            this.lbCode.TabIndex = 9;
            this.lbCode.Text = "";
            this.lbCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbName
            // 
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.Font = new System.Drawing.Font("", 12F);
            this.lbName.Location = new System.Drawing.Point(203, 0);
            this.lbName.Name = "";
            this.lbName.Size = new System.Drawing.Size(179, 59);
            this.lbName.TabIndex = 3;
            this.lbName.Text = "";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lbNum
            // 
            this.lbNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNum.Font = new System.Drawing.Font("", 12F);
            this.lbNum.Location = new System.Drawing.Point(388, 0);
            this.lbNum.Name = "";
            this.lbNum.Size = new System.Drawing.Size(94, 59);
            this.lbNum.TabIndex = 4;
            this.lbNum.Text = "";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lbPrice
            // 
            this.lbPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPrice.Font = new System.Drawing.Font("", 12F);
            this.lbPrice.Location = new System.Drawing.Point(488, 0);
            this.lbPrice.Name = "";
            this.lbPrice.Size = new System.Drawing.Size(94, 59);
            this.lbPrice.TabIndex = 5;
            this.lbPrice.Text = "";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lbCanReturnNum
            // 
            this.lbCanReturnNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCanReturnNum.Font = new System.Drawing.Font("", 12F);
            this.lbCanReturnNum.Location = new System.Drawing.Point(588, 0);
            this.lbCanReturnNum.Name = "";
            this.lbCanReturnNum.Size = new System.Drawing.Size(94, 59);
            this.lbCanReturnNum.TabIndex = 6;
            this.lbCanReturnNum.Text = "";
            this.lbCanReturnNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCanReturnNum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // pnlNum
            // 
            this.pnlNum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlNum.Controls.Add(this.ucNum);
            this.pnlNum.Controls.Add(this.lbReturnOrder);
            this.pnlNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNum.Location = new System.Drawing.Point(688, 3);
            this.pnlNum.Name = "";
            this.pnlNum.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlNum.Size = new System.Drawing.Size(194, 53);
            this.pnlNum.TabIndex = 7;
            // 
            // ucNum
            // 
            this.ucNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNum.InputType = TextInputType.Number;
            this.ucNum.IsNumCanInput = false;
            this.ucNum.KeyBoardType = KeyBoardType.UCKeyBorderNum;
            this.ucNum.Location = new System.Drawing.Point(5, 0);
            this.ucNum.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ucNum.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucNum.Name = "";
            this.ucNum.Num = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucNum.Padding = new System.Windows.Forms.Padding(2, 7, 2, 7);
            this.ucNum.Size = new System.Drawing.Size(184, 53);
            this.ucNum.TabIndex = 0;
            this.ucNum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lbReturnOrder
            // 
            this.lbReturnOrder.BackColor = System.Drawing.Color.Transparent;
            this.lbReturnOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbReturnOrder.Image = Resources.ReturnOrderMark;
            this.lbReturnOrder.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbReturnOrder.Location = new System.Drawing.Point(5, 0);
            this.lbReturnOrder.Name = "";
            this.lbReturnOrder.Size = new System.Drawing.Size(184, 53);
            this.lbReturnOrder.TabIndex = 1;
            this.lbReturnOrder.Visible = false;
            // 
            // ucSplitLine_H1
            // 
            this.ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.ucSplitLine_H1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitLine_H1.Location = new System.Drawing.Point(8, 59);
            this.ucSplitLine_H1.Name = "";
            this.ucSplitLine_H1.Size = new System.Drawing.Size(885, 1);
            this.ucSplitLine_H1.TabIndex = 2;
            this.ucSplitLine_H1.TabStop = false;
            // 
            // pnlSelected
            // 
            this.pnlSelected.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelected.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelected.Location = new System.Drawing.Point(0, 0);
            this.pnlSelected.Name = "";
            this.pnlSelected.Size = new System.Drawing.Size(8, 60);
            this.pnlSelected.TabIndex = 10;
            // 
            // UCReturnOrderItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ucSplitLine_H1);
            this.Controls.Add(this.pnlSelected);
            this.Name = "";
            this.Size = new System.Drawing.Size(893, 60);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlNum.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelNum;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.Label lbName;
        private UCSplitLine_H ucSplitLine_H1;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.Label lbCanReturnNum;
        private System.Windows.Forms.Panel pnlNum;
        private UCNumTextBox ucNum;
        private System.Windows.Forms.Label lbReturnOrder;
        private System.Windows.Forms.Panel pnlSelected;
        #endregion
    }
}
