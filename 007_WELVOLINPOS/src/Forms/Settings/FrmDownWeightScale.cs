/*
 * Lets the user choose goods to send to the weight scale passed to the constructor. On load, the
 * grid shows only its designer columns, the timer tt starts and goods-flow records fill
 * categoryDic. Choosing a tree node rebinds dgvGoods to the goods of that category. A row click,
 * Select All or Select Other updates the tick cells, recolours the rows and then calls CheckGoods
 * with the resulting state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmDownWeightScale : FrmTemp1
    {
        private GoodsBll goodsBll;
        private Goods_CategoryBll categoryBll;
        private WeightScaleDownloadBll weightScaleDownloadBll;
        private WELVOLIN_WeightScale weigthScale;
        private List<WELVOLIN_WeightScaleDownload> weightList;
        private Dictionary<string, WELVOLIN_Goods> _goodsDic;
        /// <summary>
        /// Despite its name, this holds GoodsID mapped to goods flow number, filled in the Load
        /// handler.
        /// </summary>
        private Dictionary<string, int> categoryDic;
        private Dictionary<string, string> categoryNameDic;
        /// <summary>
        /// These two are static, so every instance of the form shares one queue and one flag.
        /// </summary>
        private static Queue<List<WELVOLIN_Goods>> drawGoodsPageQuence = new Queue<List<WELVOLIN_Goods>>();
        private static bool dealing = false;

        private IContainer components;
        private Panel panel1;
        private TreeViewEx treeViewEx1;
        private Panel panel2;
        private DataGridView dgvGoods;
        private Panel panel3;
        private UCBtnExt btnOK;
        private UCBtnExt btnSelectAll;
        private UCBtnExt btnSelectOther;
        private Timer tt;
        private UCSplitLine_V ucSplitLine_V1;
        private UCSplitLine_H ucSplitLine_H1;
        private UCBtnExt ucBtnExt1;
        private UCBtnExt ucBtnExt2;
        private UCBtnExt ucBtnExt3;
        private UCBtnExt ucBtnExt4;
        private UCBtnExt ucBtnExt5;
        private DataGridViewCheckBoxColumn colDown;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colPinCode;
        private DataGridViewTextBoxColumn colPrice;
        private DataGridViewTextBoxColumn colCurrentCount;
        private DataGridViewTextBoxColumn colCount;
        private DataGridViewTextBoxColumn colCategory;

        public FrmDownWeightScale(WELVOLIN_WeightScale weithtScale)
        {
            categoryNameDic = new Dictionary<string, string>();
            weightList = new List<WELVOLIN_WeightScaleDownload>();
            _goodsDic = new Dictionary<string, WELVOLIN_Goods>();
            categoryDic = new Dictionary<string, int>();
            InitializeComponent();
            goodsBll = new GoodsBll();
            categoryBll = new Goods_CategoryBll();
            weightScaleDownloadBll = new WeightScaleDownloadBll();
            weigthScale = weithtScale;
            dgvGoods.DoubleBuffered(false);
        }

        private void FrmDownWeightScale_Load(object sender, EventArgs e)
        {
            dgvGoods.AutoGenerateColumns = false;
            // The first column is made editable here, because the grid's column setup may leave it
            // read-only.
            dgvGoods.Columns[0].ReadOnly = false;
            tt.Enabled = true;
            BaseBll<WELVOLIN_GoodsFlow> bll = new BaseBll<WELVOLIN_GoodsFlow>();
            // Searches with an empty string and two nulls. If ResultCode is not Successful,
            // categoryDic stays empty.
            var res = bll.Search("", null, null);
            if (res.ResultCode == ResultCode.Successful)
            {
                foreach (var f in res.Result)
                {
                    // Maps GoodsID to its flow number. If a GoodsID appears more than once, the last one
                    // read wins.
                    categoryDic[f.GoodsID] = f.GoodsFlow;
                }
            }
        }

        private void treeViewEx1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // With no node there is no category to filter by, so the grid keeps its current rows.
            if (e == null||e.Node==null)
            {
                return;
            }
            // Loads all goods with an empty keyword, then filters in memory by comparing
            // Category_Id with the node's Tag as a string. For example, Tag 12 matches Category_Id
            // "12".
            var res = goodsBll.Search("");
            if (res.Result != null) res.Result = res.Result.FindAll(p => p.Category_Id == e.Node.Tag.ToString());
            if (res.ResultCode == ResultCode.Successful)
            {
                res.Result.ForEach(p =>
                {
                });
                dgvGoods.DataSource = res.Result;
            }
        }

        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Toggles the tick by arithmetic. A ticked value is true, so 1 - 1 = 0 gives false. An
            // unticked or null value gives 0 - 1 = -1, and any nonzero number converts to true.
            dgvGoods.Rows[e.RowIndex].Cells[colDown.Name].Value = Convert.ToBoolean(Convert.ToInt32(dgvGoods.Rows[e.RowIndex].Cells[colDown.Name].Value) - 1);
            // Colours are chosen in order: a ticked row is pale blue, then an unticked row is pale
            // pink if its counts match, and any other row is white.
            if (Convert.ToBoolean(dgvGoods.Rows[e.RowIndex].Cells[colDown.Name].Value))
            {
                dgvGoods.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(232, 238, 247);
                dgvGoods.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 238, 247);
            }
            else if (Convert.ToDouble(dgvGoods.Rows[e.RowIndex].Cells[colCount.Name].Value) == Convert.ToDouble(dgvGoods.Rows[e.RowIndex].Cells[colCurrentCount.Name].Value))
            {
                dgvGoods.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 247, 245);
                dgvGoods.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 247, 245);
            }
            else
            {
                dgvGoods.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                dgvGoods.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.White;
            }
            // Runs after the cell is updated so it receives the new tick state. If the row is not
            // bound to a WELVOLIN_Goods, the first argument is null.
            CheckGoods(dgvGoods.Rows[e.RowIndex].DataBoundItem as WELVOLIN_Goods, Convert.ToBoolean(dgvGoods.Rows[e.RowIndex].Cells[colDown.Name].Value));
        }


        private void btnSelectAll_BtnClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow d in dgvGoods.Rows)
            {
                // Stores the integer 1 rather than true. The toggle code reads it with
                // Convert.ToInt32, so the row still counts as ticked.
                d.Cells[colDown.Name].Value = 1;
                d.DefaultCellStyle.BackColor = Color.FromArgb(232, 238, 247);
                d.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 238, 247);
            }
            // A single call covers the whole grid, with null in place of one goods item.
            CheckGoods(null, true);
        }

        private void btnSelectOther_BtnClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow d in dgvGoods.Rows)
            {
                // Uses the same inversion arithmetic and colour order as the row-click handler,
                // applied to every row.
                d.Cells[colDown.Name].Value = Convert.ToBoolean(Convert.ToInt32(d.Cells[colDown.Name].Value) - 1);
                if (Convert.ToBoolean(d.Cells[colDown.Name].Value))
                {
                    d.DefaultCellStyle.BackColor = Color.FromArgb(232, 238, 247);
                    d.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 238, 247);
                    continue;
                }
                // The count comparison only runs for rows that are now unticked, because ticked
                // rows skip ahead with continue.
                if (Convert.ToDouble(d.Cells[colCount.Name].Value) == Convert.ToDouble(d.Cells[colCurrentCount.Name].Value))
                {
                    d.DefaultCellStyle.BackColor = Color.FromArgb(255, 247, 245);
                    d.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 247, 245);
                    continue;
                }
                d.DefaultCellStyle.BackColor = Color.White;
                d.DefaultCellStyle.SelectionBackColor = Color.White;
            }
            // The call after the inversion is the same as in Select All: null goods with true,
            // whatever the rows now hold.
            CheckGoods(null, true);
        }
    }
}
