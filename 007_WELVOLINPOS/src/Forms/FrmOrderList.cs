/*
 * Shows a searchable list of orders. Three entry points all lead to Search: the search box's
 * search click, Enter in its input box, and a registered hotkey mapped to "btnselect". Search
 * reads the keyword, runs the query through ControlHelper.ThreadRunExt with the form disabled, and
 * binds the result back through Invoke. The hotkey table comes from Common.HotKeys, and the action
 * for a key is looked up by this form's Name.
 */
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 订单列表
    /// </summary>
    public partial class FrmOrderList : FrmTemp1
    {
        /// <summary>
        /// 当前单据
        /// </summary>
        Bll.OrderBll OrderBLL = new Bll.OrderBll(); //订单自己提供的BLL
        WELVOLIN_Order orderModel = null; //当前订单栈的模型
        List<WELVOLIN_Order_Detail> detailList; //所有分状态的商品循环模型

        private Panel panel1;
        private Panel panel2;
        private UCOrderList pgrList;
        private UCTextBoxEx txtSearch;
        private Panel panel3;
        private DataGridView dgvList;
        private UCBtnExt ucBtnExt1;
        private Panel panel4;
        private DataGridView dgvGoods;
        private UCSplitLine_H ucSplitLine_H1;
        private UCSplitLine_H ucSplitLine_H2;
        private UCSplitLine_H ucSplitLine_H3;
        private UCSplitLine_V ucSplitLine_V1;
        private UCSplitLine_V ucSplitLine_V2;
        private System.Windows.Forms.Timer timer1;
        private UCBtnExt ucBtnExt2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private Label label1;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;

        /// <summary>
        /// 构造
        /// </summary>
        public FrmOrderList()
        {
            // The lines below dereference txtSearch and its txtInput, so they have to be set up
            // here first.
            InitializeComponent();

            this.txtSearch.txtInput.KeyDown += new KeyEventHandler(txtInput_KeyDown);
            this.txtSearch.SearchClick += new EventHandler(txtSearch_SearchClick);

            //初始化订单栈右键菜单
            //初始化订单详情列表右键

            //初始化快捷键
            this.HotKeys = WELVOLIN.POS.Helpers.Common.HotKeys;

            // Each hotkey press is resolved to an action name in FrmOrderList_HotKeyDown.
            this.HotKeyDown += new HotKeyEventHandler(FrmOrderList_HotKeyDown);

            // Enter in the input now reaches both txtInput_KeyDown and the base form's
            // FrmBase_KeyDown, in the order they were attached.
            this.txtSearch.txtInput.KeyDown += new KeyEventHandler(FrmBase_KeyDown);
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="strHotKey"></param>
        /// <returns></returns>
        private bool FrmOrderList_HotKeyDown(string strHotKey)
        {
            //获取快捷是否已注册
            string strHotAction = string.Format("{0}", WELVOLIN.POS.Helpers.Common.GetHotKeyAction(this.Name, strHotKey));
            // string.Format turns a null lookup result into "", so an unregistered key ends here
            // with false and no search runs.
            if (string.IsNullOrEmpty(strHotAction)) { return false; }

            // Invoke runs the action on the form's thread, so the search can start whichever
            // thread raises HotKeyDown.
            this.Invoke(new MethodInvoker(() =>
            {
                if (strHotAction == "btnselect")
                {
                    Search();
                }
            }));
            // A registered key reports true even when its action is not "btnselect" and nothing
            // runs.
            return true;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtSearch_SearchClick(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// 回车键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return starts a search; other keys pass through with no effect here.
            if (Keys.Return == e.KeyCode)
            {
                //搜索
                this.txtSearch.Invoke(new MethodInvoker(Search));
            }
        }

        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOrderList_Load(object sender, EventArgs e)
        {
        }

        #region 数据加载
        /// <summary>
        /// 页面搜索
        /// </summary>
        private void Search()
        {
            List<OrderListEntity> lst = new List<OrderListEntity>();

            //按关键字搜索
            int intCount = pgrList.RowCount / 96;
            string strWhere = "Status=@StatusOnline";
            string strKey = this.txtSearch.InputText;
            // Null or empty input skips this block, so the query gets strKey unchanged and no
            // keyword. Input of only spaces trims to "" and stops with a prompt. For example, "
            // A12 " is searched as "A12".
            if (!string.IsNullOrEmpty(strKey))
            {
                strKey = strKey.Trim();
                if (strKey != "")
                {
                    strWhere = strWhere + " and (State like '%'+@key+'%' or OrderNo like '%'+@key+'%' or PaySum like '%'+@key+'%' or Payable like '%'+@key+'%' or SalesmanName like '%'+@key+'%' or TableNumbers like '%'+@key+'%' or CreatePassport like '%'+@key+'%' or CreateDate like '%'+@key+'%')";
                }
                else
                {
                    MessageBox.Show(this, "请输入查询条件");
                    return;
                }
            }

            // The lambda disables the whole form before querying so the user cannot start another
            // search from its controls. Afterwards it binds the result and re-enables the form,
            // both through Invoke.
            ControlHelper.ThreadRunExt(this, () =>
            {
                this.Invoke(new MethodInvoker(() => this.Enabled = false));

                // lst is captured from the outer scope and replaced here by the query result for
                // intCount and the trimmed keyword.
                lst = QueryOrderListing(intCount, strKey);

                this.Invoke(new MethodInvoker(() =>
                {
                    BindOrderList(lst);
                    // Re-enabling follows binding, so the form only accepts input again once the
                    // new list is shown.
                    this.Invoke(new MethodInvoker(() => this.Enabled = true));
                }));
            }, null, this, true, null, 200);
        }
        #endregion

    }
}
