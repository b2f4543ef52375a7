/*
 * Builds the weight-hotkey form's controls in code and wires their events. The category tree and
 * goods grid sit on the left, the key grid fills the right, and a bottom row holds right-docked
 * buttons. Load starts the form through FrmWeightHotkey_Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    // The view of FrmWeightHotkey, which the first commit lacks (no InitializeComponent in any copy):
    // category tree and goods list on the left, the key grid (tlpPackage) on the right, buttons below.
    public partial class FrmWeightHotkey
    {
        private UCBtnExt btnImage;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new Timer(components) { Interval = 100 };
            pnlTop = new Panel { Dock = DockStyle.Top, Height = 40 };
            lblTitle = new Label { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 9F), TextAlign = ContentAlignment.MiddleLeft, Text = "左键选中热键后点击左侧商品设置，右键清除" };
            pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 60 };
            ucSplitLine_H1 = new UCSplitLine_H { Dock = DockStyle.Top, Height = 1 };
            pnlMain = new Panel { Dock = DockStyle.Fill };
            pnlLeft = new Panel { Dock = DockStyle.Left, Width = 420 };
            tvCategory = new TreeViewEx { Dock = DockStyle.Left, Width = 160, HideSelection = false, Font = new Font("微软雅黑", 10F) };
            ucSplitLine_V1 = new UCSplitLine_V { Dock = DockStyle.Left, Width = 1 };
            dgvGoodsFlow = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, BackgroundColor = Color.White, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            colGoodsId = new DataGridViewTextBoxColumn { Name = "colGoodsId", HeaderText = "编码", DataPropertyName = "Code" };
            colGoodsName = new DataGridViewTextBoxColumn { Name = "colGoodsName", HeaderText = "名称", DataPropertyName = "Name", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            dgvGoodsFlow.Columns.AddRange(new DataGridViewColumn[] { colGoodsId, colGoodsName });
            ucSplitLine_V2 = new UCSplitLine_V { Dock = DockStyle.Left, Width = 1 };
            pnlRight = new Panel { Dock = DockStyle.Fill, Padding = new Padding(5) };
            tlpPackage = new TableLayoutPanel { Dock = DockStyle.Fill };
            printDialog1 = new PrintDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            printDialog1.Document = printDocument1;

            btnSave = NewButton("下发热键", btnDown_BtnClick);
            btnClear = NewButton("自动分配", btnAuto_BtnClick);
            btnCancel = NewButton("还原", btnCancel_BtnClick);
            btnImage = NewButton("保存图片", btnSave_BtnClick);
            btnPrint = NewButton("打印", btnPrint_BtnClick);
            btnClose = NewButton("关闭", (s, e) => Close());
            foreach (var b in new[] { btnClose, btnPrint, btnImage, btnCancel, btnClear, btnSave })
            {
                pnlBottom.Controls.Add(b);
            }
            pnlBottom.Controls.Add(ucSplitLine_H1);
            pnlTop.Controls.Add(lblTitle);
            pnlLeft.Controls.Add(dgvGoodsFlow);
            pnlLeft.Controls.Add(ucSplitLine_V1);
            pnlLeft.Controls.Add(tvCategory);
            pnlRight.Controls.Add(tlpPackage);
            pnlMain.Controls.Add(pnlRight);
            pnlMain.Controls.Add(ucSplitLine_V2);
            pnlMain.Controls.Add(pnlLeft);

            tvCategory.AfterSelect += treeViewEx1_AfterSelect;
            dgvGoodsFlow.CellClick += dataGridView2_CellClick;
            dgvGoodsFlow.CellFormatting += dataGridView2_CellFormatting;
            printDocument1.PrintPage += printDocument1_PrintPage;
            timer1.Tick += timer1_Tick;
            Load += FrmWeightHotkey_Load;

            ClientSize = new Size(1000, 640);
            Controls.Add(pnlMain);
            Controls.Add(pnlBottom);
            Controls.Add(pnlTop);
            FrmTitle = "电子秤热键";
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Every button is 110 wide and docked right, so the bottom panel stacks them from its
        /// right edge. The click handler is attached before the button is returned.
        /// </summary>
        private static UCBtnExt NewButton(string text, EventHandler click)
        {
            var b = new UCBtnExt { BtnText = text, Dock = DockStyle.Right, Width = 110 };
            b.BtnClick += click;
            return b;
        }

        /// <summary>Turns the grid's context menu on or off (the goods list has none when off).</summary>
        private static void SetToolStripItem(DataGridView grid, bool enabled)
        {
            if (!enabled) grid.ContextMenuStrip = null;
        }
    }
}
