/*
 * Builds the order-list screen in code and supplies the rows it shows. InitializeView creates the
 * controls and docks them into two areas: a left column with the search box over the order rows,
 * and a right side with the order number, the goods grid, the pays grid and the button bar. It
 * also wires each control's events to handlers of the same form. QueryOrderListing filters and
 * sorts the orders it gets in memory and maps them to OrderListEntity rows, and BindOrderList
 * hands those rows to pgrList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The order list's view (FrmOrderList.OrderDetail.Designer only sizes the form): the search box, the
    /// order rows (pgrList), the goods and pays of the chosen order, and the print and return
    /// buttons; plus the listing FrmOrderList.cs's Search asks for (today's orders, or those whose
    /// number holds the typed text) and its binding to the rows.
    /// </summary>
    public partial class FrmOrderList
    {
        private UCBtnExt btnPrint;
        private UCBtnExt btnReturnGoods;
        private Label label3;
        private WELVOLIN_Order _currModel;
        private List<WELVOLIN_Order_Detail> _listOrders;

        private void InitializeView()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.pgrList = new UCOrderList();
            this.txtSearch = new UCTextBoxEx();
            this.dgvList = new DataGridView();
            this.dgvGoods = new DataGridView();
            // ucBtnExt1 and btnPrint are set to the same new button, as are ucBtnExt2 and
            // btnReturnGoods on the next line, so either name reaches the one control placed in
            // panel4.
            this.ucBtnExt1 = this.btnPrint = new UCBtnExt();
            this.ucBtnExt2 = this.btnReturnGoods = new UCBtnExt();
            this.ucSplitLine_H1 = new UCSplitLine_H();
            this.ucSplitLine_H2 = new UCSplitLine_H();
            this.ucSplitLine_H3 = new UCSplitLine_H();
            this.ucSplitLine_V1 = new UCSplitLine_V();
            this.ucSplitLine_V2 = new UCSplitLine_V();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new Label();
            this.label3 = new Label();

            // left: search box and order rows
            this.txtSearch.Dock = DockStyle.Top;
            this.txtSearch.Height = 42;
            this.txtSearch.PromptText = "订单号，回车查询今日订单";
            this.txtSearch.IsShowSearchBtn = true;
            this.pgrList.Dock = DockStyle.Fill;
            this.pgrList.IsAutoSelectFirst = true;
            this.pgrList.ItemClick += new EventHandler(this.ucOrderList1_ItemClick);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Width = 320;
            // Docked controls are laid out from the last added to the first, so txtSearch, added
            // after pgrList, takes the top 42 pixels and pgrList fills what is left.
            this.panel1.Controls.Add(this.pgrList);
            this.panel1.Controls.Add(this.txtSearch);
            this.ucSplitLine_V1.Dock = DockStyle.Left;

            // right: order number, goods, pays, buttons
            this.label3.Dock = DockStyle.Top;
            this.label3.Height = 36;
            this.label3.Font = new Font("微软雅黑", 12F);
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            string[] goodsHeads = { "编码", "商品", "数量", "单价", "金额" };
            string[] goodsProps = { "GoodsCode", "GoodsName", "SaleNum", "ActualPrice", "GoodsMoney" };
            // Column1 to Column5 are assigned while the array is built, so the form's fields and
            // the grid hold the same column objects; the array order must match goodsHeads and
            // goodsProps.
            DataGridViewTextBoxColumn[] goodsCols = { Column1 = new DataGridViewTextBoxColumn(), Column2 = new DataGridViewTextBoxColumn(), Column3 = new DataGridViewTextBoxColumn(), Column4 = new DataGridViewTextBoxColumn(), Column5 = new DataGridViewTextBoxColumn() };
            InitGrid(this.dgvGoods, goodsCols, goodsHeads, goodsProps);
            this.dgvGoods.Dock = DockStyle.Fill;
            this.dgvGoods.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            string[] payHeads = { "支付方式", "收款", "找零", "实收", "时间" };
            string[] payProps = { "PayTypeName", "ActualMoney", "GiveChange", "ShouldMoney", "PayDate" };
            DataGridViewTextBoxColumn[] payCols = { Column6 = new DataGridViewTextBoxColumn(), Column7 = new DataGridViewTextBoxColumn(), Column8 = new DataGridViewTextBoxColumn(), Column9 = new DataGridViewTextBoxColumn(), Column10 = new DataGridViewTextBoxColumn() };
            InitGrid(this.dgvList, payCols, payHeads, payProps);
            this.dgvList.Dock = DockStyle.Bottom;
            this.dgvList.Height = 150;
            this.dgvList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);

            this.btnPrint.BtnText = "重新打印";
            this.btnPrint.Dock = DockStyle.Right;
            this.btnPrint.Width = 130;
            this.btnPrint.BtnClick += new EventHandler(this.btnPrint_BtnClick);
            this.btnReturnGoods.BtnText = "退货";
            this.btnReturnGoods.Dock = DockStyle.Right;
            this.btnReturnGoods.Width = 130;
            this.btnReturnGoods.BtnClick += new EventHandler(this.btnReturnGoods_BtnClick);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Height = 56;
            this.panel4.Padding = new Padding(6);
            // Both buttons dock right and the later one docks first, so btnReturnGoods sits at the
            // right edge and btnPrint to its left.
            this.panel4.Controls.Add(this.btnPrint);
            this.panel4.Controls.Add(this.btnReturnGoods);

            // panel4 is added last and so docks first at the very bottom; label3 then takes the
            // top, dgvList the 150 pixels above panel4, and dgvGoods fills the middle.
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Controls.Add(this.dgvGoods);
            this.panel2.Controls.Add(this.dgvList);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.panel4);

            // The timer is only configured and hooked here; nothing in this method starts it.
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            // Same docking order: panel1 takes the left 320 pixels, the split line sits beside it,
            // and panel2 fills the rest.
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ucSplitLine_V1);
            this.Controls.Add(this.panel1);
            this.ClientSize = new Size(1000, 620);
            this.FrmTitle = "订单查询";
            this.Load += new EventHandler(this.FrmOrderList_Load);
            this.Shown += new EventHandler(this.FrmOrderList_Shown);
            this.VisibleChanged += new EventHandler(this.FrmOrderList_VisibleChanged);
        }

        /// <summary>
        /// Gives column i the header heads[i] and the bound property props[i]; heads and props need
        /// at least cols.Length entries or the loop throws IndexOutOfRangeException.
        /// </summary>
        private static void InitGrid(DataGridView grid, DataGridViewTextBoxColumn[] cols, string[] heads, string[] props)
        {
            for (int i = 0; i < cols.Length; i++)
            {
                cols[i].HeaderText = heads[i];
                cols[i].DataPropertyName = props[i];
            }
            // Without this, binding a data source would add a column for every public property
            // besides the five given.
            grid.AutoGenerateColumns = false;
            grid.Columns.AddRange(cols);
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
        }

        /// <summary>
        /// The listing Search asks for: today's orders (no text) or the orders whose number holds
        /// the text, newest first, at most intCount rows (the rows that fit, at least one page).
        /// </summary>
        private List<OrderListEntity> QueryOrderListing(int intCount, string strKey)
        {
            // The filtering below is done in memory on whatever this call returns.
            var result = OrderBLL.SearchOrder("", null);
            // A failed call or a null result gives an empty listing rather than an error.
            if (result.Code != Utils.ResultCode.Success || result.Result == null)
            {
                return new List<OrderListEntity>();
            }
            // Today's orders are those whose CreateTime text starts with this date, so the match
            // relies on CreateTime beginning in the same yyyy-MM-dd form.
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // With no key the date filter applies; otherwise a case-sensitive substring match on
            // OrderID applies, with no date limit, and a null CreateTime or OrderID counts as
            // empty text. Sorting compares the CreateTime strings, and Take keeps at least 20
            // rows: intCount 12 gives 20, intCount 35 gives 35.
            return result.Result
                .Where(o => string.IsNullOrEmpty(strKey) ? (o.CreateTime ?? "").StartsWith(today) : (o.OrderID ?? "").Contains(strKey))
                .OrderByDescending(o => o.CreateTime)
                .Take(Math.Max(intCount, 20))
                .Select(o => new OrderListEntity
                {
                    ID = o.OrderID,
                    OrderNo = o.OrderID,
                    User = o.CreateUserName,
                    Money = o.ReceivableMoney.ToString("0.00"),
                    Date = o.CreateTime,
                    IsRerutnOrder = o.IsReturnOrder == 1,
                    IsSaveCloud = o.IsSaveCloud == 1,
                    Source = o
                }).ToList();
        }

        private void BindOrderList(List<OrderListEntity> lst)
        {
            this.pgrList.SetSource(lst);
        }
    }
}
