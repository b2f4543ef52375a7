/*
 * Shows the orders returned by Order2Bll.Search in the left grid and, for whichever row is
 * entered, that order's detail lines in the right grid. Enter (DoEnter) calls UnHangUP for the
 * selected order, stores it in SelectSource and closes with DialogResult.OK. The delete button or
 * its hot key calls DeleteHangUP and removes the order from the bound list. A timer started on
 * Load keeps focus on the order grid. Hot keys are mapped through Common to module-prefixed
 * actions.
 */
namespace WELVOLIN.POS.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using WELVOLIN.POS.Helpers;
    using static WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// 挂单页面
    /// </summary>
    public class FrmHangUp : WELVOLIN.Controls.Forms.FrmWithOKCancel2
    {
        private const string MODULE_NAME = "FrmHangUp";

        /// <summary>
        /// One business object serves the load, resume and delete calls.
        /// </summary>
        Bll.Order2Bll bll = new Bll.Order2Bll();
        /// <summary>
        /// Set in DoEnter before UnHangUP runs, so it holds the chosen order even if that call
        /// fails; callers should read it only after DialogResult.OK.
        /// </summary>
        public WELVOLIN.Models.WELVOLIN_Order2 SelectSource { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmHangUp()
        {
            InitializeComponent();

            HotKeys = Common.HotKeys;

            HotKeyDown += new WELVOLIN.Controls.Forms.FrmBase.HotKeyEventHandler(FrmHangUp_HotKeyDown);
            this.dataGridView1.KeyDown += new KeyEventHandler(FrmBase_KeyDown);

            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView2.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Returns false when no action is mapped to the key, so the key is handled elsewhere.
        /// Otherwise it returns true at once and queues the action with BeginInvoke to run later on
        /// the UI thread.
        /// </summary>
        private bool FrmHangUp_HotKeyDown(string strHotKey)
        {
            var strHotAction = Common.GetHotKeyAction(MODULE_NAME, strHotKey);

            if (string.IsNullOrEmpty(strHotAction))
            {
                return false;
            }

            this.BeginInvoke(new MethodInvoker(() =>
            {
                switch (strHotAction)
                {
                    case MODULE_NAME + Common.HOTKEY_ACT_DELETE:
                        {
                            btnDelete_BtnClick(null, null);

                            break;
                        }
                    case MODULE_NAME + Common.HOTKEY_ACT_HELPER:
                        {
                            var hotKeys = new List<HotKeyTipsEntity>();

                            hotKeys.Add(new HotKeyTipsEntity
                            {
                                Keys = new List<string> { MODULE_NAME + Common.HOTKEY_ACT_DELETE },
                                TipLocation = WELVOLIN.Controls.Forms.AnchorTipsLocation.TopRight,
                                Rect = btnDelete.RectangleToScreen(btnDelete.ClientRectangle)
                            });

                            Common.ShowHotkeyHelper(hotKeys, MODULE_NAME);

                            // The Enter and Esc tips are placed one and two button widths to the
                            // right of the delete button. With its width of 100, the offsets are
                            // 100 and 200 pixels.
                            var rectOK = btnDelete.RectangleToScreen(btnDelete.ClientRectangle);
                            rectOK.Offset(btnDelete.Width, 0);
                            WELVOLIN.Controls.Forms.FrmAnchorTips.ShowTips(rectOK, "Enter", WELVOLIN.Controls.Forms.AnchorTipsLocation.TopRight, null, null, 10, 5000, null);

                            var rectCancel = btnDelete.RectangleToScreen(btnDelete.ClientRectangle);
                            rectCancel.Offset(btnDelete.Width * 2, 0);
                            WELVOLIN.Controls.Forms.FrmAnchorTips.ShowTips(rectCancel, "Esc", WELVOLIN.Controls.Forms.AnchorTipsLocation.TopRight, null, null, 10, 5000, null);

                            break;
                        }
                }
            }));

            return true;
        }

        private void FrmHangUp_Load(object sender, EventArgs e)
        {
            // Searches with an empty string and two nulls. If the result code is not success, the
            // grid stays unbound and the load shows no error.
            var res = bll.Search("", null, null);

            if (res.Code == Utils.ResultCode.成功)
            {
                this.dataGridView1.DataSource = res.Result;
            }

            // Focus forcing starts only after the list is bound.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Every 500 ms focus is pulled back to the order grid, so keys keep reaching its
            // KeyDown handler.
            this.ActiveControl = this.dataGridView1;
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The cast expects DataSource to be the List bound in Load or after a delete. A
            // negative RowIndex is ignored.
            var datasource = (List<WELVOLIN.Models.WELVOLIN_Order2>)this.dataGridView1.DataSource;

            if (e.RowIndex < 0)
            {
                return;
            }

            var order = datasource[e.RowIndex];

            this.dataGridView2.DataSource = order.LstDetails;
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Index 2 is SaleNum, shown with three decimals (2 becomes "2.000"). Index 3 is
                // GoodsMoney, shown with two decimals (12.5 becomes "12.50"). If conversion
                // throws, the exception is swallowed and the raw value stays.
                if (e.ColumnIndex == 2)
                {
                    e.Value = Utils.Ext.ToDecimal(e.Value).ToString("F3");
                }
                else if (e.ColumnIndex == 3)
                {
                    e.Value = Utils.Ext.ToDecimal(e.Value).ToString("F2");
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void DoEnter()
        {
            // With no selected row, Enter does nothing and the form stays open.
            if (dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }

            // The grid row index is used directly as the list index.
            var datasource = (List<WELVOLIN.Models.WELVOLIN_Order2>)this.dataGridView1.DataSource;

            //选中行
            var order = datasource[dataGridView1.SelectedRows[0].Index];

            SelectSource = order;

            // On success the form closes with OK; on failure it stays open and shows the error
            // message.
            var res = bll.UnHangUP(SelectSource.OrderID);

            if (res.Code == Utils.ResultCode.成功)
            {

                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                this.Close();
            }
            else
            {
                WELVOLIN.Controls.Forms.FrmTips.ShowTipsError(this, res.ErrorMsg);
            }
        }

        private void btnDelete_BtnClick(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }

            var datasource = (List<WELVOLIN.Models.WELVOLIN_Order2>)this.dataGridView1.DataSource;

            //选中行
            var order = datasource[dataGridView1.SelectedRows[0].Index];

            // A failed delete leaves the list and both grids untouched.
            var res = bll.DeleteHangUP(order.OrderID);

            if (res.Code == Utils.ResultCode.成功)
            {
                WELVOLIN.Common.Loger.LogFactory.DBLoger.Write("挂单", "删除", Common.LoginUser.UseName, null);

                WELVOLIN.Controls.Forms.FrmTips.ShowTipsSuccess(this, "删除成功");

                // Every entry with the same OrderID is removed from the list.
                datasource.RemoveAll(p => p.OrderID == order.OrderID);

                this.dataGridView2.DataSource = null;

                // List<T> raises no change events, so the grid is set to null and then rebound to
                // rebuild its rows. The details grid is cleared first because its order may be
                // gone.
                this.dataGridView1.DataSource = null;

                this.dataGridView1.DataSource = datasource;
            }
            else
            {
                WELVOLIN.Controls.Forms.FrmTips.ShowTipsError(this, res.ErrorMsg);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHangUp));
            this.btnDelete = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.dataGridView1 = new DataGridView();
            this.ucSplitLine_V1 = new WELVOLIN.Controls.Controls.UCSplitLine_V();
            this.dataGridView2 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new Panel();
            this.ucSplitLine_V2 = new WELVOLIN.Controls.Controls.UCSplitLine_V();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView2);
            this.panel3.Controls.Add(this.ucSplitLine_V1);
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Size = new Size(1024, 643);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new Point(0, 704);
            this.panel2.Size = new Size(1024, 64);
            this.panel2.Controls.SetChildIndex(this.panel1, 0);
            this.panel2.Controls.SetChildIndex(this.btnDelete, 0);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.Transparent;
            this.btnDelete.BtnBackColor = Color.Transparent;
            this.btnDelete.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.BtnForeColor = Color.FromArgb(255, 77, 59);
            this.btnDelete.BtnText = "删除";
            this.btnDelete.ConerRadius = 5;
            this.btnDelete.Cursor = Cursors.Hand;
            this.btnDelete.Dock = DockStyle.Right;
            this.btnDelete.FillColor = Color.FromArgb(247, 247, 247);
            this.btnDelete.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnDelete.IsRadius = false;
            this.btnDelete.IsShowRect = false;
            this.btnDelete.IsShowTips = false;
            this.btnDelete.Location = new Point(723, 0);
            this.btnDelete.Margin = new Padding(3, 33, 3, 33);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RectColor = Color.FromArgb(247, 247, 247);
            this.btnDelete.RectWidth = 1;
            this.btnDelete.Size = new Size(100, 64);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.TabStop = false;
            this.btnDelete.TipsText = "";
            this.btnDelete.BtnClick += new EventHandler(this.btnDelete_BtnClick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 40;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column5});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(66, 66, 66);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = DockStyle.Left;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 40;
            this.dataGridView1.RowTemplate.Height = 40;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(237, 643);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowEnter += new DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // ucSplitLine_V1
            // 
            this.ucSplitLine_V1.BackColor = Color.FromArgb(238, 238, 238);
            this.ucSplitLine_V1.Dock = DockStyle.Left;
            this.ucSplitLine_V1.Location = new Point(237, 0);
            this.ucSplitLine_V1.Name = "ucSplitLine_V1";
            this.ucSplitLine_V1.Size = new Size(1, 643);
            this.ucSplitLine_V1.TabIndex = 1;
            this.ucSplitLine_V1.TabStop = false;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = Color.White;
            this.dataGridView2.BorderStyle = BorderStyle.None;
            this.dataGridView2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView2.ColumnHeadersHeight = 40;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.White;
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(66, 66, 66);
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.Location = new Point(238, 0);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowHeadersWidth = 40;
            this.dataGridView2.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
            this.dataGridView2.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(66, 66, 66);
            this.dataGridView2.RowTemplate.Height = 40;
            this.dataGridView2.RowTemplate.ReadOnly = true;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(786, 643);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "GoodsCode";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column1.HeaderText = "编码";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "GoodsName";
            this.Column2.HeaderText = "名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "SaleNum";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column3.HeaderText = "数量";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "GoodsMoney";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column4.HeaderText = "金额";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucSplitLine_V2);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(823, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 15, 0, 15);
            this.panel1.Size = new Size(1, 64);
            this.panel1.TabIndex = 5;
            // 
            // ucSplitLine_V2
            // 
            this.ucSplitLine_V2.BackColor = Color.FromArgb(232, 232, 232);
            this.ucSplitLine_V2.Dock = DockStyle.Right;
            this.ucSplitLine_V2.Location = new Point(0, 15);
            this.ucSplitLine_V2.Name = "ucSplitLine_V2";
            this.ucSplitLine_V2.Padding = new Padding(0, 10, 0, 10);
            this.ucSplitLine_V2.Size = new Size(1, 34);
            this.ucSplitLine_V2.TabIndex = 2;
            this.ucSplitLine_V2.TabStop = false;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.DataPropertyName = "OrderID";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column5.HeaderText = "单号";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // FrmHangUp
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1024, 768);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHangUp";
            this.Text = "FrmHangUp";
            this.Title = "挂单";
            this.Load += new EventHandler(this.FrmHangUp_Load);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds timer1, so Dispose also stops and releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WELVOLIN.Controls.Controls.UCBtnExt btnDelete;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private WELVOLIN.Controls.Controls.UCSplitLine_V ucSplitLine_V1;
        private System.Windows.Forms.Timer timer1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Panel panel1;
        private WELVOLIN.Controls.Controls.UCSplitLine_V ucSplitLine_V2;
        private DataGridViewTextBoxColumn Column5;
    }
}
