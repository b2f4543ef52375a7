/*
 * Shows a scrolling list of goods items in the flow panel, reusing existing item controls whenever
 * the data changes. SetSource fills the existing items in child order, hides any surplus ones and
 * appends new items for the remaining entries. Each new item's print click is forwarded through
 * this control's PrintBtnClick. The whole update runs with the control frozen and is unfrozen in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    public partial class UCGoodsList : UserControl
    {
        public UCGoodsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when a print button is clicked on any item created by SetSource, passing on that
        /// item's sender and arguments.
        /// </summary>
        [Category("自定义"), Description("打印标签点击事件")]
        public event EventHandler PrintBtnClick;

        private void UCGoodsList_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        ///     Windows 消息循环
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_ERASEBKGND 拦截了背景擦除消息，不再响应该消息
            if (m.Msg == 0x0014)
            {
                // Returning here skips the base handler, so the background is never erased.
                return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        ///     设置数据源
        /// </summary>
        /// <param name="lstSource"></param>
        public void SetSource(List<GoodsListItemEntity> lstSource)
        {
            try
            {
                //锁定界面防止闪烁
                ControlHelper.FreezeControl(this, true);
                
                //暂停此控件的布局与绘制（提高速度的关键）
                this.flpAll.SuspendLayout();

                // The NoData image shows only for a null or empty source.
                if (lstSource != null && lstSource.Count > 0)
                {
                    this.flpAll.BackgroundImage = null;
                }
                else
                {
                    if (this.flpAll.BackgroundImage == null)
                    {
                        this.flpAll.BackgroundImage = Properties.Resources.NoData;
                    }
                }

                if (lstSource == null)
                {
                    // A null source counts as empty, so the loop below hides every existing item.
                    lstSource = new List<GoodsListItemEntity>();
                }

                int i = 0;
                // With 5 existing children and 3 entries, children 0–2 get data and 3–4 are
                // hidden. Every child must be a UCGoodsListItem for this cast.
                foreach (UCGoodsListItem item in this.flpAll.Controls)
                {
                    if (i >= lstSource.Count)
                    {
                        item.Visible = false;
                    }
                    else
                    {
                        item.SetSource(lstSource[i]);
                        item.Visible = true;
                    }

                    i = i + 1;
                }

                //数量不够时添加
                if (i < lstSource.Count)
                {
                    // With 3 children and 5 entries, this adds items for entries 3 and 4. Hidden
                    // items are never removed.
                    for (int j = i; j < lstSource.Count; j++)
                    {
                        UCGoodsListItem item = new UCGoodsListItem();
                        item.SetSource(lstSource[j]);
                        // Attached only when an item is created, so reused items keep a single
                        // subscription.
                        item.PrintBtnClick += new EventHandler(delegate (object ssss, EventArgs ssss2)
                        {
                            if (this.PrintBtnClick != null)
                            {
                                this.PrintBtnClick(ssss, ssss2);
                            }
                        });

                        this.flpAll.Controls.Add(item);
                    }
                }

                this.flpAll.ResumeLayout(false);
            }
            finally
            {
                // Unfreezes even if an item's SetSource throws.
                ControlHelper.FreezeControl(this, false);
            }
        }
    }
}
