/*
 * A WinForms order-list screen that pairs a tree of five menu entries with an order list control
 * and per-page action panels. Choosing a tree node copies the Url of its TraceNodeLink tag into
 * LinkPage and calls GetOrderByType, which shows the matching action panel and asks pageOrderType
 * to load that page through ControlHelper.ThreadRunExt. While the form is visible, a timer keeps
 * moving focus to txtFocus, whose KeyDown feeds the inherited hot-key handling, so Esc closes the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderList : FrmTemp1
    {
        /// <summary>
        /// The top-menu panel drawn as selected; it stays null until the constructor's
        /// SetSelectPanel call.
        /// </summary>
        private Panel lvTopMenuSelect;
        /// <summary>
        /// Page number last passed to GetOrderByType; each tree selection resets it to 1.
        /// </summary>
        private int currentPage = 1;
        private System.ComponentModel.IContainer components;
        private Label LinkPage;
        private Panel lvTopMenu;
        private TreeViewEx tvTypes;
        private UCSplitLine_V ucSplitLine_V1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private UCWOrderList pageOrderType;
        private UCSplitLine_H ucSplitLine_H1;
        private TextBox txtFocus;
        private Timer timer1;
        private Panel panel3;
        private Panel panel4;
        private Label label1;
        private Label label2;
        private Panel panel5;
        private Label label3;
        private Label label4;
        private ImageList imageList1;
        private UCSplitLine_H ucSplitLine_H2;
        private Panel panel6;
        private Panel pnlAction1;
        private UCBtnExt ucBtnExt1;
        private UCBtnExt ucBtnExt2;
        private Panel pnlAction3;
        private UCBtnExt ucBtnExt3;
        private Panel pnlAction2;
        private UCBtnExt ucBtnExt4;
        private UCBtnExt ucBtnExt5;
        private UCBtnExt ucBtnExt6;
        private Panel panel7;
        private Panel panel8;
        private Label label5;
        private Label label6;
        private Panel panel9;
        private Label label7;
        private Label label8;
        private Panel panel10;
        private Label label9;
        private Label label10;
        private Label label11;
        private UCSplitLine_H ucSplitLine_H3;
        private UCBtnExt ucBtnExt7;
        private Label label12;
        private Label label13;
        private Label label14;
        private UCBtnExt ucBtnExt8;
        private UCBtnExt ucBtnExt9;
        private Panel panel11;
        private UCSplitLine_H ucSplitLine_H4;
        private Panel panel12;
        private Label label15;
        private Label label16;
        private Panel panel13;
        private Label label17;
        private Label label18;
        private Panel panel14;
        private Label label19;
        private Label label20;
        private Panel panel15;
        private Label label21;
        private Label label22;
        private Panel panel16;
        private Label label23;
        private Label label24;
        private Panel pnlAction4;
        private UCBtnExt ucBtnExt10;
        private Panel panel17;
        private Label label25;
        private Label label26;

        public FrmWOrderList()
        {
            InitializeComponent();

            // Takes the hot-key table from the shared Common helper, so this form reacts to the
            // same key names as the rest of the application.
            this.HotKeys = Helpers.Common.HotKeys;

            // The timer keeps focus on txtFocus, so wiring its KeyDown to the base handler is what
            // lets hot keys reach this form at all.
            this.txtFocus.KeyDown += FrmBase_KeyDown;

            this.HotKeyDown += new WELVOLIN.Controls.Forms.FrmBase.HotKeyEventHandler(this.FrmWOrderList_HotKeyDown);

            #region TreeView

            SetSelectPanel(lvTopMenu);

            this.Disposed += new System.EventHandler(this.FrmWOrderList_Disposed);
            #endregion
        }

        /// <summary>
        /// Runs once the form is disposed and forces a full garbage collection, blocking until
        /// pending finalizers have finished.
        /// </summary>
        private void FrmWOrderList_Disposed(object sender, EventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Only "Esc" is handled; it closes the form and returns false, while every other key name
        /// returns true.
        /// </summary>
        private bool FrmWOrderList_HotKeyDown(string strHotKey)
        {
            switch (strHotKey)
            {
                case "Esc":
                    this.Close();
                    return false;
            }

            return true;
        }

        private void SetSelectPanel(Panel p)
        {
            // Puts the previously selected panel back to the light grey background before
            // highlighting the new one; the first call skips this because the field is still null.
            if (lvTopMenuSelect != null)
            {
                lvTopMenuSelect.BackColor = Color.FromArgb(247, 247, 247);
            }
            lvTopMenuSelect = p;
            p.BackColor = Color.FromArgb(255, 77, 59);
        }

        private void FrmWOrderList_Load(object sender, EventArgs e)
        {
            // The five root nodes are added by text alone, and then the first one is selected.
            tvTypes.Nodes.Add("Menu1");
            tvTypes.Nodes.Add("Menu2");
            tvTypes.Nodes.Add("Menu3");
            tvTypes.Nodes.Add("Menu4");
            tvTypes.Nodes.Add("Menu5");
            tvTypes.SelectedNode = tvTypes.Nodes[0];
        }

        /// <summary>
        /// 切换 菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewEx1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Expects the node's Tag to be a TraceNodeLink; its Url becomes the page key, and the
            // list always restarts at page 1.
            this.LinkPage.Text = ((TraceNodeLink)e.Node.Tag).Url;
            GetOrderByType(1);
        }
        /// <summary>
        /// 获取订单算法
        /// </summary>
        /// <param name="page"></param>
        private void GetOrderByType(int page)
        {
            // The page key picks the action panel: "Page2" shows only pnlAction2, "Page5" hides
            // all four, and any other key leaves their visibility as it was.
            currentPage = page;
            string topMenu = LinkPage.Text;
            if (topMenu == "Page1")
            {
                pnlAction1.Visible = true;
                pnlAction2.Visible = false;
                pnlAction3.Visible = false;
                pnlAction4.Visible = false;
            }
            else if (topMenu == "Page2")
            {
                pnlAction1.Visible = false;
                pnlAction2.Visible = true;
                pnlAction3.Visible = false;
                pnlAction4.Visible = false;
            }
            else if (topMenu == "Page3")
            {
                pnlAction1.Visible = false;
                pnlAction2.Visible = false;
                pnlAction3.Visible = true;
                pnlAction4.Visible = false;
            }
            else if (topMenu == "Page4")
            {
                pnlAction1.Visible = false;
                pnlAction2.Visible = false;
                pnlAction3.Visible = false;
                pnlAction4.Visible = true;
            }
            else if (topMenu == "Page5")
            {
                pnlAction1.Visible = false;
                pnlAction2.Visible = false;
                pnlAction3.Visible = false;
                pnlAction4.Visible = false;
            }


            // The load goes through ThreadRunExt, and any exception from
            // pageOrderType.GetOrderByType is caught and dropped inside the delegate, so a failed
            // load never reaches this method.
            ControlHelper.ThreadRunExt(this, () =>
            {
                try
                {
                    pageOrderType.GetOrderByType(page);
                }
                catch { }
            }, null, new Control[0], true, null, 200);
        }

        private void FrmWOrderList_VisibleChanged(object sender, EventArgs e)
        {
            // The focus timer runs only while the form is visible, so a hidden form stops taking
            // focus.
            timer1.Enabled = this.Visible;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick moves focus back to txtFocus, so key presses keep reaching the hot-key
            // path even after the user clicks a button or the tree.
            this.ActiveControl = txtFocus;
        }

    }
}
