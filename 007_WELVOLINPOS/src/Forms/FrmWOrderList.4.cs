/*
 * Part of the order list form that handles hotkeys, order filtering, the page indicator and the
 * goods detail panel. Key presses are turned into action names through the hotkey settings and run
 * later on the UI thread. A refresh reads the date conditions in dateitem and the status filter in
 * orderfilter into a condition dictionary for ucWOrderList.Filter, then resets those selections.
 * The bottom bar page number comes from the selected item's position, Pagesize and Pagecount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Controls.Extentions;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderList : FrmTemp1
    {
        private void FrmWOrderList_KeyDown(object sender, KeyEventArgs e)
        {
            // The key combination's text form, such as "F5" or "Control, S", is looked up in the
            // hotkey settings; keys with no mapped action give an empty name and are ignored.
            string actionName = Common.GetHotKeyAction(GlobalVars.Setting.HotKey, e.KeyData.ToString());

            if (string.IsNullOrEmpty(actionName))
                return;

            // BeginInvoke queues the action, so it runs after this key event has finished being
            // handled.
            BeginInvoke(new MethodInvoker(() =>
                            {
                                InvokeActionByHotKeyName(actionName);
                            }));
        }

        private void FrmWOrderList_HotKeyDown(object sender, FrmBase.HotKeyEventArgs e)
        {
            // Same lookup as the KeyDown handler, but the key text comes directly from the hotkey
            // event.
            string actionName = Common.GetHotKeyAction(GlobalVars.Setting.HotKey, e.HotKeyData);

            if (string.IsNullOrEmpty(actionName))
                return;

            BeginInvoke(new MethodInvoker(() =>
                            {
                                InvokeActionByHotKeyName(actionName);
                            }));
        }

        #region 订单菜单

        public void Order_BeforeFilter(object sender, ConditionsInfo e)
        {
            // Unless the custom node is selected, the stored date conditions and the recorded
            // query text are cleared, so a preset node does not carry over an earlier custom date
            // range.
            if (!tvOrder.SelectedNode.Text.Trim().Equals("自定义"))
            {
                dateitem.Clear();
                condition = "";//记录查询条件
            }
                
        }


        /// <summary>
        /// 当前选择的链表节点
        /// </summary>
        private System.Collections.Generic.LinkedListNode<WELVOLIN.Controls.Controls.UCWOrderListItem> SelectNode
        {
            // The assigned node is ignored; setting this only redraws the page indicator from the
            // list's current selection.
            set
            {
                RefreshPageTitle();
            }
        }

        /// <summary>
        /// 刷新title
        /// </summary>
        private void RefreshPageTitle()
        {
            if (ucWOrderList.SelectItem != null)
            {
                // Integer division gives a 1-based page number; for example, index 25 with
                // Pagesize 10 gives 25/10+1 = 3.
                int pagenum = (int)(ucWOrderList.Items.IndexOf(ucWOrderList.SelectItem)/ Pagesize) + 1;
                // A Pagecount of 0 (no pages) or -1 (no known total) shows page 0.
                if (Pagecount == 0 || Pagecount == -1)
                    pagenum = 0;
                //显示页码，如：1/5
                this.Format2BottomBar(pagenum, Pagecount);

            }
            else
                this.Format2BottomBar(0, Pagecount);

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ucWOrderList.Current = 1;
            // Pagecount -1 means the total is unknown, and together with IsHasNextPage this lets
            // the list keep loading further pages.
            Pagecount = -1;//后端返回的，如果为-1，则表示无限向下加载
            ucWOrderList.IsHasNextPage = true;

            Dictionary<string, object> Condition = new Dictionary<string, object>();
            // When GetCondition returns null, an empty dictionary is passed, so the list is
            // filtered with no conditions.
            if (this.GetCondition() != null)
                Condition = GetCondition();

            ucWOrderList.Filter(Condition);
            // The selections are cleared only after Filter has read them, so the next refresh
            // starts from empty selections. Custom date conditions are kept.
            if (!tvOrder.SelectedNode.Text.Trim().Equals("自定义"))
                dateitem.Clear();
            orderfilter.Clear();
            this.RefreshPageTitle();
        }

        /// <summary>
        /// 转换后端需要的json
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, object> GetCondition()
        {  
            ConditionsInfo conditionsInfo = ExtentionConditionInfo.GetExtConditionInfo(dateitem);
            // With no date conditions, null is returned even when an order status filter is set.
            if (conditionsInfo != null  && conditionsInfo.Conditions != null && conditionsInfo.Conditions.Count > 0)
            {
                BaseInfo[] conditions = new BaseInfo[conditionsInfo.Conditions.Count];
                conditionsInfo.Conditions.CopyTo(conditions, 0);
                Dictionary<string, object> Condition = new Dictionary<string, object>();
                //查询 时间筛选条件
                Condition.Add("conditions", conditions);
                //查询 订单状态筛选条件
                BaseInfoNotPropertyName orderCondition = orderfilter.GetCondition();
                if (orderCondition != null)
                {
                    // The backend receives a two-element array whose second entry is always null.
                    BaseInfoNotPropertyName[] items = new BaseInfoNotPropertyName[2];
                    items[0] = orderfilter.GetCondition();
                    items[1] = null;
                    Condition.Add("basecondition", items);
                }
                return Condition;
            }
            else
                return null;
        }




        #region 自定义查询条件

        private List<ConditionInfo> dateitem { get; set; } //时间选择条件
        private int pagesize { get; set; } /*查询的条数*/
        private int pagecount { get; set; }
        private string condition { get; set; }//查询的条件

        public string Condition
        {
            set
            {
                condition = value;
            }
        }

        public int Pagesize
        {
            set
            {
                pagesize = value;
            }
            get
            {
                return pagesize;
            }
        }

        public int Pagecount
        {
            set
            {
                pagecount = value;
            }
            get
            {
                return pagecount;
            }
        }


        #endregion

        #endregion

        #region 设置右侧详细信息内容

        private void SetOrderGoods(List<WOrderGoodsEntity> goods)
        {
            for (int j = flpGoods.Controls.Count - 1; j >= 0; j--)
                flpGoods.Controls[j].Dispose();
            // Child controls are disposed from last to first and then the collection is cleared,
            // so no control from the previous order is left over.
            flpGoods.Controls.Clear();
            //柜台显示订单明细
            for (int i = 0; i < goods.Count; i++)
            {
                //创建此商品图形项
                UCWOrderGoods itemGoods = new UCWOrderGoods();
                itemGoods.Dock = DockStyle.Top;
                // Each row docks to the top and is added to the panel before SetSource fills in
                // its data.
                flpGoods.Controls.Add(itemGoods);

                //填充此商品图形项要显示的数据
                itemGoods.SetSource(goods[i]);
            }
        }
        #endregion



        private void TreeViewEx_SizeChanged(object sender, EventArgs e)
        {
        }

    }
}
