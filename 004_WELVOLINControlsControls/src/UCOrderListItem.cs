/*
 * Renders one fixed-height order row: SetSource copies an OrderListEntity into the labels, sets or
 * clears status icons and keeps the entity in DataSource, while SetSelect switches between a blue
 * highlight with white text and a plain look. A mouse press on any of the five labels is raised as
 * ItemClick with the row as sender, so a parent can read its DataSource.
 */
using WELVOLIN.Controls.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    [ToolboxItem(false)]
    public partial class UCOrderListItem : UserControl
    {
        #region 自定义事件

        /// <summary>
        /// 项选中事件
        /// </summary>
        [Description("项选中事件"), Category("自定义")]
        public event System.EventHandler ItemClick;

        #endregion 自定义事件

        /// <summary>
        /// Set only at the end of SetSource and null before the first call.
        /// </summary>
        public OrderListEntity DataSource { get; private set; }

        #region Constructor

        public UCOrderListItem()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Event
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            if (ItemClick != null)
            {
                // The sender is the row, not the label pressed, and the MouseEventArgs pass
                // through as EventArgs.
                ItemClick(this, e);
            }
        }

        #endregion Event

        #region Method

        /// <summary>
        /// 设置选中颜色
        /// </summary>
        /// <param name="blnSelected"></param>
        public void SetSelect(bool blnSelected)
        {
            try
            {
                // Redraw stays frozen while colors change, and the finally block unfreezes it even
                // on the early return in the selected branch.
                ControlHelper.FreezeControl(this, true);

                if (blnSelected)
                {
                    this.BackColor = Color.FromArgb(73, 119, 232);
                    foreach (Control item in this.Controls)
                    {
                        if (item is Label)
                            item.ForeColor = Color.White;
                    }

                    return;
                }

                this.BackColor = Color.Transparent;
                foreach (Control item in this.Controls)
                {
                    if (item is Label)
                        item.ForeColor = SystemColors.ControlText;
                }

                // Unselected, every label goes back to the control text color except lblMoney,
                // which gets the same blue as the selected background.
                this.lblMoney.ForeColor = Color.FromArgb(73, 119, 232);
            }
            finally
            {
                ControlHelper.FreezeControl(this, false);
            }
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="entity"></param>
        public void SetSource(OrderListEntity entity)
        {
            // A null entity throws here, before any icon or DataSource changes.
            this.lblOrderNo.Text = entity.OrderNo;
            this.lblUser.Text = entity.User;
            this.lblMoney.Text = entity.Money;
            this.lblDate.Text = entity.Date;

            if (entity.IsRerutnOrder)
            {
                this.lblOrderNo.Image = Resources.ReturnOrder;
            }
            else
            {
                // Cleared explicitly because the designer sets ReturnOrder as the default image.
                this.lblOrderNo.Image = null;
            }

            if (entity.IsSaveCloud)
            {
                this.lblDate.Image = Resources.SaveCloud;
            }
            else
            {
                this.lblDate.Image = null;
            }
            DataSource = entity;
        }

        #endregion Method
    }
}
