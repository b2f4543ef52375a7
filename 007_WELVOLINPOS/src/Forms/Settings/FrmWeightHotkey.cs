/*
 * Sets up weighing-scale hotkeys as a grid of numbered labels in a table layout. The constructor
 * stores the scale row and, for a non-null scale, fills a goods-ID-to-flow dictionary. Loading
 * starts a timer whose one tick builds the grid, fills the category tree from the first '/'
 * segment of each category name, and loads this scale's saved hotkeys. Each saved key is shown on
 * the label whose number matches its index. Clicking a label with the left or right button makes
 * it the selected label in lblFee, and a right click also clears its goods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 电子秤快捷键设置窗口
    /// </summary>
    public partial class FrmWeightHotkey : FrmTemp1
    {
        /// <summary>
        /// Scale passed to the constructor; its HotKeyCount sizes the grid and its ID filters the
        /// saved hotkeys.
        /// </summary>
        WELVOLIN.Models.WELVOLIN_WeightScale srcWeightScale; 
        //当前选中的快捷键Lable控件
        private Label lblFee;
        GoodsBll goodbll;
        Goods_CategoryBll goodCategoryBll;
        WeightScaleHotKeyBll weightScaleHotKeyBll;
        /// <summary>
        /// Starts empty and is replaced by LoadHotKeys only when the search succeeds, so a failed
        /// search leaves no keys to place.
        /// </summary>
        List<WELVOLIN_WeightScaleHotKey> lstWeightScaleHotKey;

        /// <summary>
        /// Filled once in the constructor from the goods flow table and left empty when the scale
        /// is null.
        /// </summary>
        Dictionary<string, int> dicGoodsFlow;

        private IContainer components;
        private Timer timer1;
        private Panel pnlTop;
        private Panel pnlBottom;
        private UCBtnExt btnClose;
        private TableLayoutPanel tlpPackage;
        private Panel pnlLeft;
        private Panel pnlRight;
        private Panel pnlMain;
        private TreeViewEx tvCategory;
        private UCSplitLine_V ucSplitLine_V1;
        private DataGridView dgvGoodsFlow;
        private DataGridViewTextBoxColumn colGoodsId;
        private DataGridViewTextBoxColumn colGoodsName;
        private UCSplitLine_V ucSplitLine_V2;
        private UCSplitLine_H ucSplitLine_H1;
        private Label lblTitle;
        private UCBtnExt btnSave;
        private UCBtnExt btnCancel;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private UCBtnExt btnPrint;
        private UCBtnExt btnClear;

        /// <summary>
        /// 加载的时候获取对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrmWeightHotkey(WELVOLIN.Models.WELVOLIN_WeightScale weithtScale)
        {
            InitializeComponent();
            srcWeightScale = weithtScale;
            goodbll = new GoodsBll();
            goodCategoryBll = new Goods_CategoryBll();
            this.dicGoodsFlow = new Dictionary<string, int>();
            weightScaleHotKeyBll = new WeightScaleHotKeyBll();
            lstWeightScaleHotKey = new List<WELVOLIN_WeightScaleHotKey>();
            SetToolStripItem(this.dgvGoodsFlow, false);
            // The goods flow table (PLU numbers) is loaded keyed by goods ID; a repeated ID keeps
            // the last flow.
            if (weithtScale != null)
            {
                BaseBll<WELVOLIN_GoodsFlow> baseBll = new BaseBll<WELVOLIN_GoodsFlow>();
                var result = baseBll.Search(string.Empty, null);
                if (result.Code == ResultCode.Correct)
                {
                    foreach (var item in result.Result)
                    {
                        this.dicGoodsFlow[item.GoodsID] = item.GoodsFlow;
                    }
                }
            }
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FrmWeightHotkey_Load(object sender, EventArgs e)
        {
            // The grid and tree are built in the timer tick, not here, so that work runs after the
            // Load event has returned.
            this.timer1.Enabled = true;//开启定时器
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off first so the tick runs only once per load.
            this.timer1.Enabled = false;
            #region 键盘界面布局生成
            // The key count of the scale row gives the grid: up to 12 columns, as many rows as
            // needed (36 keys when no count is set).
            int count = srcWeightScale.HotKeyCount.ToInt() > 0 ? srcWeightScale.HotKeyCount.ToInt() : 36;
            // Example: a count of 30 gives 12 columns, while a count of 5 gives 5 columns and one
            // row.
            int col = Math.Min(count, 12);//列
            // Ceiling division: (30 + 11) / 12 = 3 rows, so 36 labels are created even though only
            // 30 were asked for.
            int row = (count + col - 1) / col;//行 

            this.tlpPackage.RowCount = row;
            this.tlpPackage.ColumnCount = col;
            for (int i = 0; i < col; i++)
            {
                // Every column and row gets the same percent weight, so the cells share the space
                // equally whatever the count.
                this.tlpPackage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            }
            for (int m = 0; m < row; m++)
            {
                this.tlpPackage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            }
            for (int m = 0; m < row; m++)
            {
                for (int o = 0; o < col; o++)
                {
                    var lable = new Label();
                    lable.AutoSize = false;
                    // Labels are named and numbered from 1 in row-major order; the name lets saved
                    // hotkeys find their label by HotKeyIndex.
                    lable.Name = "lbl" + ((m * col) + o + 1);
                    lable.Font = new Font("微软雅黑", 8F, FontStyle.Regular);
                    lable.BackColor = Color.FromArgb(247, 247, 247);
                    lable.Margin = new Padding(3);
                    lable.Dock = DockStyle.Fill;
                    lable.TextAlign = ContentAlignment.MiddleCenter;
                    lable.MouseDown += new MouseEventHandler(lbl_MouseDown);
                    lable.Text = ((m * col) + o + 1).ToString();
                    this.tlpPackage.Controls.Add(lable, o, m);
                }
            }
            #endregion
            #region 树形目录加载
            //提取商品分类
            ExcuteResultMsg<List<WELVOLIN_Goods_Category>> categories = this.goodCategoryBll.Search("", null);
            if (categories.Code == ResultCode.Correct)
            {
                this.tvCategory.BeginUpdate();
                List<string> list = new List<string>();
                foreach (WELVOLIN_Goods_Category category in categories.Result)
                {
                    // Only the part before the first '/' is shown, and a repeated first part is
                    // skipped, so the node keeps the ID of the first category that had it.
                    string text = category.CategoryName.Split(new char[] { '/' })[0];
                    if (list.Contains(text))
                    {
                        continue;
                    }
                    list.Add(text);
                    TreeNode node = new TreeNode("┏ " + category.CategoryName.Split(new char[] { '/' })[0]) { Tag = category.CategoryID };
                    this.tvCategory.Nodes.Add(node);
                }
                this.tvCategory.EndUpdate();
                if (this.tvCategory.Nodes.Count > 0)
                {
                    // The first node is selected by default; with no categories a warning is shown
                    // instead.
                    this.tvCategory.SelectedNode = this.tvCategory.Nodes[0];
                }
                else
                {
                    FrmTips.ShowTipsWarning(this, "没有商品分类");
                }
            }
            else
            {
                FrmTips.ShowTipsError(this, categories.ErrorMsg);
            }
            #endregion
            LoadHotKeys();
            // A null goods result is replaced by an empty list, so the lookups below still run and
            // simply find nothing.
            var allGoods = this.goodbll.Search("").Result ?? new List<WELVOLIN_Goods>();
            foreach (var currentScale in lstWeightScaleHotKey)
            {
                // Only direct children of the table are searched; a saved index larger than the
                // grid finds no label and is skipped.
                var lbl1 = this.tlpPackage.Controls.Find("lbl" + currentScale.HotKeyIndex, false);
                if (lbl1.Length > 0)
                {
                    // Goods are matched by Code, and when no goods match, null is passed to
                    // SetGoods.
                    this.SetGoods(lbl1[0] as Label, allGoods.Find(g => g.Code == currentScale.GoodsCode));
                }
            }
        }
        #region  快捷键加载
        /// <summary>
        /// 加载快捷键
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void LoadHotKeys()
        {
            ExcuteResultMsg<List<WELVOLIN_WeightScaleHotKey>> weightScaleHotKeys = this.weightScaleHotKeyBll.Search("", null);
            if (weightScaleHotKeys.Code == ResultCode.Correct)
            {
                // Every hotkey is fetched, and only the rows whose WeightScaleID equals this
                // scale's ID are kept.
                this.lstWeightScaleHotKey = weightScaleHotKeys.Result.FindAll(k => k.WeightScaleID == this.srcWeightScale.ID);
            }
        }
        #endregion

        #region 商品设置区域
        /// <summary>
        /// 快捷键的鼠标事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            // Buttons other than left and right are ignored, so the selection stays as it was.
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
            {
                return;
            }
            // The previous selection goes back to the default grey before the new label is
            // highlighted, so only one label looks selected.
            if (this.lblFee != null)
            {
                this.lblFee.BackColor = Color.FromArgb(247, 247, 247);//背景颜色
            }
            this.lblFee = sender as Label;//商品快捷键Lable
            this.lblFee.BackColor = Color.FromArgb(232, 238, 247);//背景颜色
            if (e.Button == MouseButtons.Right)
            {
                // A right click both selects the label and clears it by passing no goods.
                SetGoods(this.lblFee, null);
            }
        }
        #endregion

        #region windows api
        /// <summary>
        /// Imports the GDI function that reads a capability value from a device context handle.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int Index);
        #endregion
    }
}
