/*
 * Shows a grid of eight tiles, each of which launches a point-of-sale function. Each tile is a
 * panel with an icon panel and a label, and both are wired to the same MouseDown handler. Most
 * handlers hide the form that hosts this control, then open a modal dialog owned by the shared
 * main form in Common.FrmMain. The shift handler can also replace that main form and return to
 * login, and the cash-box handler logs the action and opens the drawer without a dialog.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.POS.Forms.Report;
using WELVOLIN.POS.Forms.Settings;
using WELVOLIN.POS.Helpers;
using System.Windows.Forms;
using static WELVOLIN.Common.Printer.CashBox;

namespace WELVOLIN.POS.Forms
{
    using Common = WELVOLIN.POS.Helpers.Common;

    public class UCMore : UserControl
    {
        public UCMore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The host form is hidden before ShowDialog, which blocks until the dialog closes. Nothing
        /// here shows the host form again afterwards.
        /// </summary>
        private void GoodsList_MouseDown(object sender, MouseEventArgs e)
        {
            FindForm().Hide();
            var frmMenu = new FrmGoodsList();
            frmMenu.ShowDialog(Common.FrmMain);
        }
        private void OrderList_MouseDown(object sender, MouseEventArgs e)
        {
            FindForm().Hide();
            var frmMenu = new FrmOrderList();
            frmMenu.ShowDialog(Common.FrmMain);

        }

        private void InOrOutMoney_MouseDown(object sender, MouseEventArgs e)
        {
            FrmInOrOutMoney frmMenu;

            FindForm().Hide();
            frmMenu = new FrmInOrOutMoney();
            frmMenu.ShowDialog(Common.FrmMain);

        }
        private void Shift_MouseDown(object sender, MouseEventArgs e)
        {
            FrmShift frmMenu;

            FindForm().Hide();

            // Handover is refused while the current order has at least one detail line. A null
            // order, or one with zero details, lets the shift dialog open. The host form is
            // already hidden when the tip appears.
            if (Common.FrmMain.m_currentOrder != null)
            {
                if (Common.FrmMain.m_currentOrder.LstDetails.Count > 0)
                {
                    WELVOLIN.Controls.Forms.FrmTips.ShowTipsInfo(Common.FrmMain, "订单未结算完成，请先完成操作再交班。");
                    return;
                }
            }

            frmMenu = new FrmShift();
            // Only a DialogResult of Ignore ends the session. Any other result leaves the main
            // form untouched.
            if (frmMenu.ShowDialog(Common.FrmMain) == DialogResult.Ignore)
            {
                // The old main form is closed before Common.FrmMain is replaced. The new instance
                // is only created and sized to the primary screen's working area, not shown, while
                // the login form is brought to the foreground.
                Common.FrmMain.Close();
                Common.FrmLogin.Show();
                Common.FrmMain = new FrmMain();
                Common.FrmMain.Size = Screen.PrimaryScreen.WorkingArea.Size;
                ControlHelper.SetForegroundWindow(Common.FrmLogin.Handle);
            }
        }
        private void Report_MouseDown(object sender, MouseEventArgs e)
        {
            FrmReport frmMenu;

            FindForm().Hide();
            frmMenu = new FrmReport();
            frmMenu.ShowDialog(Common.FrmMain);
        }

        private void WOrder_MouseDown(object sender, MouseEventArgs e)
        {
            FrmWOrderList frmMenu;

            FindForm().Hide();
            frmMenu = new FrmWOrderList();
            frmMenu.ShowDialog(Common.FrmMain);
        }

        private void OpenCashBox_MouseDown(object sender, MouseEventArgs e)
        {
            FindForm().Hide();

            // The action is logged with the login user's name before the drawer command is sent,
            // so the record is written even if OpenCashBox throws.
            LogFactory.DBLoger.Write(nameof(OpenCashBox_MouseDown), "打开钱箱", Common.LoginUser.UseName);
            OpenCashBox();
        }

        private void PrintLabel_MouseDown(object sender, MouseEventArgs e)
        {
            FrmPrintLabel frmMenu;

            FindForm().Hide();

            frmMenu = new FrmPrintLabel();

            frmMenu.ShowDialog(Common.FrmMain);
        }

        private void SysSetting_MouseDown(object sender, MouseEventArgs e)
        {
            FrmSystemSetting frmMenu;

            FindForm().Hide();
            frmMenu = new FrmSystemSetting();
            frmMenu.ShowDialog(Common.FrmMain);

        }

        /// <summary>
        /// Designer components are released only when disposing is true, not on the finalizer path.
        /// The base class then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            pnlInOrOutCash = new Panel();
            lblMore_InOrOutCash = new Label();
            pnlInOrOutCashIcon = new Panel();
            pnlWOrder = new Panel();
            lblMore_WOrder = new Label();
            pnlWOrderIcon = new Panel();
            pnlPrintLabel = new Panel();
            lblMore_PrintLabel = new Label();
            pnlPrintLabelIcon = new Panel();
            pnlHYShift = new Panel();
            lblMore_Shift = new Label();
            pnlShiftIcon = new Panel();
            pnlOrderList = new Panel();
            lblMore_OrderList = new Label();
            pnlOrderListIcon = new Panel();
            pnlGoodsList = new Panel();
            lblMore_GoodsList = new Label();
            pnlGoodsListIcon = new Panel();
            pnlOpenCashBox = new Panel();
            lblMore_OpenCashBox = new Label();
            pnlOpenCashBoxIcon = new Panel();
            pnlSysSetting = new Panel();
            lblMore_SysSetting = new Label();
            pnlSysSettingIcon = new Panel();
            tlpMain.SuspendLayout();
            pnlInOrOutCash.SuspendLayout();
            pnlWOrder.SuspendLayout();
            pnlPrintLabel.SuspendLayout();
            pnlHYShift.SuspendLayout();
            pnlOrderList.SuspendLayout();
            pnlGoodsList.SuspendLayout();
            pnlOpenCashBox.SuspendLayout();
            pnlSysSetting.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            tlpMain.ColumnCount = 4;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpMain.Controls.Add(pnlInOrOutCash, 2, 1);
            tlpMain.Controls.Add(pnlWOrder, 1, 1);
            tlpMain.Controls.Add(pnlPrintLabel, 0, 1);
            tlpMain.Controls.Add(pnlHYShift, 3, 1);
            tlpMain.Controls.Add(pnlOrderList, 3, 0);
            tlpMain.Controls.Add(pnlGoodsList, 2, 0);
            tlpMain.Controls.Add(pnlOpenCashBox, 1, 0);
            tlpMain.Controls.Add(pnlSysSetting, 0, 0);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(1, 1);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMain.Size = new System.Drawing.Size(555, 291);
            tlpMain.TabIndex = 0;
            // 
            // pnlHYShift
            // 
            pnlHYShift.BackColor = System.Drawing.Color.White;
            pnlHYShift.Controls.Add(lblMore_Shift);
            pnlHYShift.Controls.Add(pnlShiftIcon);
            pnlHYShift.Dock = DockStyle.Fill;
            pnlHYShift.Location = new System.Drawing.Point(415, 146);
            pnlHYShift.Margin = new Padding(1);
            pnlHYShift.Name = "pnlHYShift";
            pnlHYShift.Padding = new Padding(20);
            pnlHYShift.Size = new System.Drawing.Size(139, 144);
            pnlHYShift.TabIndex = 4;
            // 
            // lblMore_Shift
            // 
            lblMore_Shift.Dock = DockStyle.Top;
            lblMore_Shift.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMore_Shift.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            lblMore_Shift.Location = new System.Drawing.Point(20, 91);
            lblMore_Shift.Name = "lblMore_Shift";
            lblMore_Shift.Size = new System.Drawing.Size(99, 39);
            lblMore_Shift.TabIndex = 3;
            lblMore_Shift.Text = "交接班";
            lblMore_Shift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMore_Shift.MouseDown += Shift_MouseDown;
            // 
            // pnlShiftIcon
            // 
            pnlShiftIcon.BackgroundImage = Properties.Resources.Shift;
            pnlShiftIcon.BackgroundImageLayout = ImageLayout.Zoom;
            pnlShiftIcon.Dock = DockStyle.Top;
            pnlShiftIcon.Location = new System.Drawing.Point(20, 20);
            pnlShiftIcon.Name = "pnlShiftIcon";
            pnlShiftIcon.Size = new System.Drawing.Size(99, 71);
            pnlShiftIcon.TabIndex = 2;
            pnlShiftIcon.MouseDown += Shift_MouseDown;
            // 
            // pnlSysSetting
            // 
            pnlSysSetting.BackColor = System.Drawing.Color.White;
            pnlSysSetting.Controls.Add(lblMore_SysSetting);
            pnlSysSetting.Controls.Add(pnlSysSettingIcon);
            pnlSysSetting.Dock = DockStyle.Fill;
            pnlSysSetting.Location = new System.Drawing.Point(1, 1);
            pnlSysSetting.Margin = new Padding(1);
            pnlSysSetting.Name = "pnlSysSetting";
            pnlSysSetting.Padding = new Padding(20);
            pnlSysSetting.Size = new System.Drawing.Size(136, 143);
            pnlSysSetting.TabIndex = 0;
            // 
            // lblMore_SysSetting
            // 
            lblMore_SysSetting.Dock = DockStyle.Top;
            lblMore_SysSetting.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMore_SysSetting.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            lblMore_SysSetting.Location = new System.Drawing.Point(20, 91);
            lblMore_SysSetting.Name = "lblMore_SysSetting";
            lblMore_SysSetting.Size = new System.Drawing.Size(96, 39);
            lblMore_SysSetting.TabIndex = 1;
            lblMore_SysSetting.Text = "系统设置";
            lblMore_SysSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMore_SysSetting.MouseDown += SysSetting_MouseDown;
            // 
            // pnlSysSettingIcon
            // 
            pnlSysSettingIcon.BackgroundImage = Properties.Resources.SysSetting;
            pnlSysSettingIcon.BackgroundImageLayout = ImageLayout.Zoom;
            pnlSysSettingIcon.Dock = DockStyle.Top;
            pnlSysSettingIcon.Location = new System.Drawing.Point(20, 20);
            pnlSysSettingIcon.Name = "pnlSysSettingIcon";
            pnlSysSettingIcon.Size = new System.Drawing.Size(96, 71);
            pnlSysSettingIcon.TabIndex = 0;
            pnlSysSettingIcon.MouseDown += SysSetting_MouseDown;
            // 
            // pnlPrintLabel
            // 
            pnlPrintLabel.BackColor = System.Drawing.Color.White;
            pnlPrintLabel.Controls.Add(lblMore_PrintLabel);
            pnlPrintLabel.Controls.Add(pnlPrintLabelIcon);
            pnlPrintLabel.Dock = DockStyle.Fill;
            pnlPrintLabel.Location = new System.Drawing.Point(1, 146);
            pnlPrintLabel.Margin = new Padding(1);
            pnlPrintLabel.Name = "pnlPrintLabel";
            pnlPrintLabel.Padding = new Padding(20);
            pnlPrintLabel.Size = new System.Drawing.Size(136, 144);
            pnlPrintLabel.TabIndex = 5;
            // 
            // lblMore_PrintLabel
            // 
            lblMore_PrintLabel.Dock = DockStyle.Top;
            lblMore_PrintLabel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMore_PrintLabel.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            lblMore_PrintLabel.Location = new System.Drawing.Point(20, 91);
            lblMore_PrintLabel.Name = "lblMore_PrintLabel";
            lblMore_PrintLabel.Size = new System.Drawing.Size(96, 39);
            lblMore_PrintLabel.TabIndex = 3;
            lblMore_PrintLabel.Text = "打印标签";
            lblMore_PrintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMore_PrintLabel.MouseDown += PrintLabel_MouseDown;
            // 
            // pnlPrintLabelIcon
            // 
            pnlPrintLabelIcon.BackgroundImage = Properties.Resources.PrintLabel;
            pnlPrintLabelIcon.BackgroundImageLayout = ImageLayout.Zoom;
            pnlPrintLabelIcon.Dock = DockStyle.Top;
            pnlPrintLabelIcon.Location = new System.Drawing.Point(20, 20);
            pnlPrintLabelIcon.Name = "pnlPrintLabelIcon";
            pnlPrintLabelIcon.Size = new System.Drawing.Size(96, 71);
            pnlPrintLabelIcon.TabIndex = 2;
            pnlPrintLabelIcon.MouseDown += PrintLabel_MouseDown;
            // 
            // pnlInOrOutCash
            // 
            pnlInOrOutCash.BackColor = System.Drawing.Color.White;
            pnlInOrOutCash.Controls.Add(lblMore_InOrOutCash);
            pnlInOrOutCash.Controls.Add(pnlInOrOutCashIcon);
            pnlInOrOutCash.Dock = DockStyle.Fill;
            pnlInOrOutCash.Location = new System.Drawing.Point(277, 146);
            pnlInOrOutCash.Margin = new Padding(1);
            pnlInOrOutCash.Name = "pnlInOrOutCash";
            pnlInOrOutCash.Padding = new Padding(20);
            pnlInOrOutCash.Size = new System.Drawing.Size(136, 144);
            pnlInOrOutCash.TabIndex = 7;
            // 
            // lblMore_InOrOutCash
            // 
            lblMore_InOrOutCash.Dock = DockStyle.Top;
            lblMore_InOrOutCash.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMore_InOrOutCash.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            lblMore_InOrOutCash.Location = new System.Drawing.Point(20, 91);
            lblMore_InOrOutCash.Name = "lblMore_InOrOutCash";
            lblMore_InOrOutCash.Size = new System.Drawing.Size(96, 39);
            lblMore_InOrOutCash.TabIndex = 5;
            lblMore_InOrOutCash.Text = "收支现金";
            lblMore_InOrOutCash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMore_InOrOutCash.MouseDown += InOrOutMoney_MouseDown;
            // 
            // pnlInOrOutCashIcon
            // 
            pnlInOrOutCashIcon.BackgroundImage = Properties.Resources.InOrOutCash;
            pnlInOrOutCashIcon.BackgroundImageLayout = ImageLayout.Zoom;
            pnlInOrOutCashIcon.Dock = DockStyle.Top;
            pnlInOrOutCashIcon.Location = new System.Drawing.Point(20, 20);
            pnlInOrOutCashIcon.Name = "pnlInOrOutCashIcon";
            pnlInOrOutCashIcon.Size = new System.Drawing.Size(96, 71);
            pnlInOrOutCashIcon.TabIndex = 4;
            pnlInOrOutCashIcon.MouseDown += InOrOutMoney_MouseDown;
            // 
            // pnlOpenCashBox
            // 
            pnlOpenCashBox.BackColor = System.Drawing.Color.White;
            pnlOpenCashBox.Controls.Add(lblMore_OpenCashBox);
            pnlOpenCashBox.Controls.Add(pnlOpenCashBoxIcon);
            pnlOpenCashBox.Dock = DockStyle.Fill;
            pnlOpenCashBox.Location = new System.Drawing.Point(139, 1);
            pnlOpenCashBox.Margin = new Padding(1);
            pnlOpenCashBox.Name = "pnlOpenCashBox";
            pnlOpenCashBox.Padding = new Padding(20);
            pnlOpenCashBox.Size = new System.Drawing.Size(136, 143);
            pnlOpenCashBox.TabIndex = 1;
            // 
            // lblMore_OpenCashBox
            // 
            lblMore_OpenCashBox.Dock = DockStyle.Top;
            lblMore_OpenCashBox.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMore_OpenCashBox.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            lblMore_OpenCashBox.Location = new System.Drawing.Point(20, 91);
            lblMore_OpenCashBox.Name = "lblMore_OpenCashBox";
            lblMore_OpenCashBox.Size = new System.Drawing.Size(96, 39);
            lblMore_OpenCashBox.TabIndex = 3;
            lblMore_OpenCashBox.Text = "打开钱箱";
            lblMore_OpenCashBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMore_OpenCashBox.MouseDown += OpenCashBox_MouseDown;
            // 
            // pnlOpenCashBoxIcon
            // 
            pnlOpenCashBoxIcon.BackgroundImage = Properties.Resources.OpenCashBox;
            pnlOpenCashBoxIcon.BackgroundImageLayout = ImageLayout.Zoom;
            pnlOpenCashBoxIcon.Dock = DockStyle.Top;
            pnlOpenCashBoxIcon.Location = new System.Drawing.Point(20, 20);
            pnlOpenCashBoxIcon.Name = "pnlOpenCashBoxIcon";
            pnlOpenCashBoxIcon.Size = new System.Drawing.Size(96, 71);
            pnlOpenCashBoxIcon.TabIndex = 2;
            pnlOpenCashBoxIcon.MouseDown += OpenCashBox_MouseDown;
            // 
            // pnlWOrder
            // 
            pnlWOrder.BackColor = System.Drawing.Color.White;
            pnlWOrder.Controls.Add(lblMore_WOrder);
            pnlWOrder.Controls.Add(pnlWOrderIcon);
            pnlWOrder.Dock = DockStyle.Fill;
            pnlWOrder.Location = new System.Drawing.Point(139, 146);
            pnlWOrder.Margin = new Padding(1);
            pnlWOrder.Name = "pnlWOrder";
            pnlWOrder.Padding = new Padding(20);
            pnlWOrder.Size = new System.Drawing.Size(136, 144);
            pnlWOrder.TabIndex = 6;
            // 
            // lblMore_WOrder
            // 
            lblMore_WOrder.Dock = DockStyle.Top;
            lblMore_WOrder.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMore_WOrder.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            lblMore_WOrder.Location = new System.Drawing.Point(20, 91);
            lblMore_WOrder.Name = "lblMore_WOrder";
            lblMore_WOrder.Size = new System.Drawing.Size(96, 39);
            lblMore_WOrder.TabIndex = 3;
            lblMore_WOrder.Text = "外卖单";
            lblMore_WOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMore_WOrder.MouseDown += WOrder_MouseDown;
            // 
            // pnlWOrderIcon
            // 
            pnlWOrderIcon.BackgroundImage = Properties.Resources.WOrder;
            pnlWOrderIcon.BackgroundImageLayout = ImageLayout.Zoom;
            pnlWOrderIcon.Dock = DockStyle.Top;
            pnlWOrderIcon.Location = new System.Drawing.Point(20, 20);
            pnlWOrderIcon.Name = "pnlWOrderIcon";
            pnlWOrderIcon.Size = new System.Drawing.Size(96, 71);
            pnlWOrderIcon.TabIndex = 2;
            pnlWOrderIcon.MouseDown += WOrder_MouseDown;
            // 
            // pnlOrderList
            // 
            pnlOrderList.BackColor = System.Drawing.Color.White;
            pnlOrderList.Controls.Add(lblMore_OrderList);
            pnlOrderList.Controls.Add(pnlOrderListIcon);
            pnlOrderList.Dock = DockStyle.Fill;
            pnlOrderList.Location = new System.Drawing.Point(415, 1);
            pnlOrderList.Margin = new Padding(1);
            pnlOrderList.Name = "pnlOrderList";
            pnlOrderList.Padding = new Padding(20);
            pnlOrderList.Size = new System.Drawing.Size(139, 143);
            pnlOrderList.TabIndex = 3;
            // 
            // lblMore_OrderList
            // 
            lblMore_OrderList.Dock = DockStyle.Top;
            lblMore_OrderList.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMore_OrderList.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            lblMore_OrderList.Location = new System.Drawing.Point(20, 91);
            lblMore_OrderList.Name = "lblMore_OrderList";
            lblMore_OrderList.Size = new System.Drawing.Size(99, 39);
            lblMore_OrderList.TabIndex = 3;
            lblMore_OrderList.Text = "订单查询";
            lblMore_OrderList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMore_OrderList.MouseDown += OrderList_MouseDown;
            // 
            // pnlOrderListIcon
            // 
            pnlOrderListIcon.BackgroundImage = Properties.Resources.OrderList;
            pnlOrderListIcon.BackgroundImageLayout = ImageLayout.Zoom;
            pnlOrderListIcon.Dock = DockStyle.Top;
            pnlOrderListIcon.Location = new System.Drawing.Point(20, 20);
            pnlOrderListIcon.Name = "pnlOrderListIcon";
            pnlOrderListIcon.Size = new System.Drawing.Size(99, 71);
            pnlOrderListIcon.TabIndex = 2;
            pnlOrderListIcon.MouseDown += OrderList_MouseDown;
            // 
            // pnlGoodsList
            // 
            pnlGoodsList.BackColor = System.Drawing.Color.White;
            pnlGoodsList.Controls.Add(lblMore_GoodsList);
            pnlGoodsList.Controls.Add(pnlGoodsListIcon);
            pnlGoodsList.Dock = DockStyle.Fill;
            pnlGoodsList.Location = new System.Drawing.Point(277, 1);
            pnlGoodsList.Margin = new Padding(1);
            pnlGoodsList.Name = "pnlGoodsList";
            pnlGoodsList.Padding = new Padding(20);
            pnlGoodsList.Size = new System.Drawing.Size(136, 143);
            pnlGoodsList.TabIndex = 2;
            // 
            // lblMore_GoodsList
            // 
            lblMore_GoodsList.Dock = DockStyle.Top;
            lblMore_GoodsList.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMore_GoodsList.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            lblMore_GoodsList.Location = new System.Drawing.Point(20, 91);
            lblMore_GoodsList.Name = "lblMore_GoodsList";
            lblMore_GoodsList.Size = new System.Drawing.Size(96, 39);
            lblMore_GoodsList.TabIndex = 3;
            lblMore_GoodsList.Text = "商品查询";
            lblMore_GoodsList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMore_GoodsList.MouseDown += GoodsList_MouseDown;
            // 
            // pnlGoodsListIcon
            // 
            pnlGoodsListIcon.BackgroundImage = Properties.Resources.GoodsList;
            pnlGoodsListIcon.BackgroundImageLayout = ImageLayout.Zoom;
            pnlGoodsListIcon.Dock = DockStyle.Top;
            pnlGoodsListIcon.Location = new System.Drawing.Point(20, 20);
            pnlGoodsListIcon.Name = "pnlGoodsListIcon";
            pnlGoodsListIcon.Size = new System.Drawing.Size(96, 71);
            pnlGoodsListIcon.TabIndex = 2;
            pnlGoodsListIcon.MouseDown += GoodsList_MouseDown;
            // 
            // UCMore
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(tlpMain);
            Name = "UCMore";
            Padding = new Padding(1);
            Size = new System.Drawing.Size(557, 293);
            tlpMain.ResumeLayout(false);
            pnlInOrOutCash.ResumeLayout(false);
            pnlWOrder.ResumeLayout(false);
            pnlPrintLabel.ResumeLayout(false);
            pnlHYShift.ResumeLayout(false);
            pnlOrderList.ResumeLayout(false);
            pnlGoodsList.ResumeLayout(false);
            pnlOpenCashBox.ResumeLayout(false);
            pnlSysSetting.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMain;
        private Panel pnlSysSetting;
        private Label lblMore_SysSetting;
        private Panel pnlSysSettingIcon;
        private Panel pnlPrintLabel;
        private Label lblMore_PrintLabel;
        private Panel pnlPrintLabelIcon;
        private Panel pnlInOrOutCash;
        private Label lblMore_InOrOutCash;
        private Panel pnlInOrOutCashIcon;
        private Panel pnlOpenCashBox;
        private Label lblMore_OpenCashBox;
        private Panel pnlOpenCashBoxIcon;
        private Panel pnlWOrder;
        private Label lblMore_WOrder;
        private Panel pnlWOrderIcon;
        private Panel pnlOrderList;
        private Label lblMore_OrderList;
        private Panel pnlOrderListIcon;
        private Panel pnlGoodsList;
        private Label lblMore_GoodsList;
        private Panel pnlGoodsListIcon;
        private Panel pnlHYShift;
        private Label lblMore_Shift;
        private Panel pnlShiftIcon;
    }
}
