/*
 * Builds the scale-download screen in code: a 260-wide category tree, a full-row-select goods grid
 * with a check column and read-only text columns, and a bottom bar of eight buttons and a count
 * label. It then wires the tree, grid, 100 ms timer and Load handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    // The view of FrmDownWeightScale, which the first commit lacks (no InitializeComponent in any
    // copy): category tree on the left, goods grid, and the buttons the handlers of .cs/.GoodsDownload/.ToolButtons serve.
    public partial class FrmDownWeightScale
    {
        private Label lblLoadedCount;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel { Dock = DockStyle.Left, Width = 260 };
            treeViewEx1 = new TreeViewEx { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 11F), HideSelection = false };
            ucSplitLine_V1 = new UCSplitLine_V { Dock = DockStyle.Right, Width = 1 };
            panel2 = new Panel { Dock = DockStyle.Fill };
            dgvGoods = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            panel3 = new Panel { Dock = DockStyle.Bottom, Height = 60 };
            ucSplitLine_H1 = new UCSplitLine_H { Dock = DockStyle.Top, Height = 1 };
            lblLoadedCount = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("微软雅黑", 10F) };
            tt = new Timer(components) { Interval = 100 };
            colDown = new DataGridViewCheckBoxColumn { Name = "colDown", HeaderText = "选择", Width = 50 };
            colCode = new DataGridViewTextBoxColumn { Name = "colCode", HeaderText = "编码", DataPropertyName = "Code", ReadOnly = true };
            colName = new DataGridViewTextBoxColumn { Name = "colName", HeaderText = "名称", DataPropertyName = "Name", ReadOnly = true, Width = 180 };
            colPinCode = new DataGridViewTextBoxColumn { Name = "colPinCode", HeaderText = "助记码", DataPropertyName = "NameCode", ReadOnly = true };
            colPrice = new DataGridViewTextBoxColumn { Name = "colPrice", HeaderText = "单价", DataPropertyName = "Price_unit", ReadOnly = true };
            colCurrentCount = new DataGridViewTextBoxColumn { Name = "colCurrentCount", HeaderText = "现价", DataPropertyName = "Price_unit", ReadOnly = true };
            colCount = new DataGridViewTextBoxColumn { Name = "colCount", HeaderText = "秤内价", ReadOnly = true };
            colCategory = new DataGridViewTextBoxColumn { Name = "colCategory", HeaderText = "下发时间", ReadOnly = true, Width = 160 };
            dgvGoods.Columns.AddRange(new DataGridViewColumn[] { colDown, colCode, colName, colPinCode, colPrice, colCurrentCount, colCount, colCategory });

            btnOK = NewButton("下发", btnDown_BtnClick);
            btnSelectAll = NewButton("全选", btnSelectAll_BtnClick);
            btnSelectOther = NewButton("反选", btnSelectOther_BtnClick);
            ucBtnExt1 = NewButton("选超时", btnTimeOut_BtnClick);
            ucBtnExt2 = NewButton("全部下发", btnDownAll_BtnClick);
            ucBtnExt3 = NewButton("导出", btnExport_BtnClick);
            ucBtnExt4 = NewButton("打印", btnPrint_BtnClick);
            ucBtnExt5 = NewButton("清空秤", btnDelete_BtnClick);
            foreach (var b in new[] { ucBtnExt5, ucBtnExt4, ucBtnExt3, ucBtnExt2, ucBtnExt1, btnSelectOther, btnSelectAll, btnOK })
            {
                panel3.Controls.Add(b);
            }
            panel3.Controls.Add(lblLoadedCount);
            panel3.Controls.Add(ucSplitLine_H1);
            panel1.Controls.Add(treeViewEx1);
            panel1.Controls.Add(ucSplitLine_V1);
            panel2.Controls.Add(dgvGoods);
            panel2.Controls.Add(panel3);

            treeViewEx1.AfterSelect += treeViewEx1_AfterSelect;
            dgvGoods.CellClick += dataGridView2_CellClick;
            dgvGoods.CellFormatting += dataGridView2_CellFormatting;
            tt.Tick += timer1_Tick;
            Load += FrmDownWeightScale_Load;

            ClientSize = new Size(1000, 640);
            Controls.Add(panel2);
            Controls.Add(panel1);
            FrmTitle = "下发电子秤";
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Each button is 100 wide and docked right.
        /// </summary>
        private static UCBtnExt NewButton(string text, EventHandler click)
        {
            var b = new UCBtnExt { BtnText = text, Dock = DockStyle.Right, Width = 100 };
            b.BtnClick += click;
            return b;
        }
    }
}
