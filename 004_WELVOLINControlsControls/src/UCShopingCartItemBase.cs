/*
 * Serves as the base for a shopping cart row control that holds a ShopingCartItemEntity in
 * DataSource and re-raises child-control activity as its own events. Its drawing is left to
 * subclasses through empty virtual hooks. Each flag property stores its value and then calls the
 * matching Set... hook. ucNum_NumChanged updates the entity, calls SetSource to refresh the
 * display and then raises SourceChanged. The protected handlers raise this control's events only
 * after a subclass attaches them to its child controls' events, and mouse presses raise ItemClick
 * only on controls passed to SetControlMouseDown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Utils;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// Hides this base class from the designer toolbox, so only derived rows can be placed.
    /// </summary>
    [ToolboxItem(false)]
    public class UCShopingCartItemBase : UserControl
    {
        [Category("自定义")]
        [Description("弹出输入键盘时发生")]
        public event EventHandler ShowKeyBorderEvent;

        /// <summary>
        /// 关闭时的事件
        /// </summary>
        [Category("自定义")]
        [Description("关闭输入键盘时发生")]
        public event EventHandler HideKeyBorderEvent;

        /// <summary>
        /// 增加按钮点击事件
        /// </summary>
        [Description("增加按钮点击事件")]
        [Category("自定义")]
        public event EventHandler AddClick;

        /// <summary>
        /// 减少按钮点击事件
        /// </summary>
        [Description("减少按钮点击事件")]
        [Category("自定义")]
        public event EventHandler MinusClick;

        /// <summary>
        /// 数据源改变
        /// </summary>
        [Description("数据源改变事件")]
        [Category("自定义")]
        public event EventHandler SourceChanged;

        [Category("自定义"), Description("项选中事件")]
        public event EventHandler ItemClick;

        [Category("自定义")]
        [Description("是否显示编码")]
        public bool IsShowCode
        {
            get
            {
                return blnIsShowCode;
            }
            set
            {                blnIsShowCode = value;
                // The field is set before the hook runs, so a hook that reads IsShowCode already
                // sees the new value.
                SetIsShowCode(value);
            }
        }

        [Category("自定义")]
        [Description("是否显示原价")]
        public bool IsShowOldPrice
        {
            get
            {
                return blnIsShowOldPrice;
            }
            set
            {
                blnIsShowOldPrice = value;
                SetIsShowOldPrice(value);
            }
        }


        [Description("是否可以修改数量")]
        [Category("自定义")]
        public bool IsCanModefyNum
        {
            get
            {
                return blnIsCanModefyNum;
            }
            set
            {
                blnIsCanModefyNum = value;
                SetIsCanModefyNum(value);
            }
        }

        #region 属性

        private Color cBackColor = SystemColors.ControlText;

        private bool blnIsShowCode = true;
        
        private bool blnIsShowOldPrice = true;

        private bool blnIsCanModefyNum = true;

        /// <summary>
        /// Only subclasses can assign this; while it is null, ucNum_NumChanged does nothing and
        /// raises no event.
        /// </summary>
        public ShopingCartItemEntity DataSource { get; protected set; }

        #endregion
        public UCShopingCartItemBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置鼠标事件
        /// </summary>
        /// <param name="controls"></param>
        protected void SetControlMouseDown(params Control[] controls)
        {
            // A handler is added on every call, so passing the same control twice makes one press
            // raise ItemClick twice.
            foreach (Control item in controls)
            {
                item.MouseDown+=new MouseEventHandler(Item_MouseDown);
            }
          
        }

        /// <summary>
        /// 修改数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ucNum_NumChanged(object sender, EventArgs e)
        {
            decimal intNum;
            if (DataSource != null)
            {
                // For a 13-character code, the new quantity is taken from the sender and Money is
                // recalculated; the other branch never touches Money.
                if (DataSource.GoodsCode.Length == 13)
                {
                    DataSource.Num = sender.ToDecimal();
                    decimal decPrice = DataSource.Price2.ToDecimal();
                    // A negative Price2 falls back to Price1; e.g. Num 2 with Price2 "3.5" gives
                    // "7.00", and with Price2 "-1" and Price1 "4" it gives "8.00".
                    if (decPrice < 0)
                    {
                        decPrice = DataSource.Price1.ToDecimal();
                    }
                    DataSource.Money = (DataSource.Num * decPrice).ToString("0.00");
                }
                else
                {
                    // The sender's text is parsed against the current Num; e.g. with Num 5, a
                    // value of 0 or 3 sets Num to 0, while 7 or unparsable text leaves Num at 5.
                    bool blnOK = decimal.TryParse(sender.ToString(), out intNum);
                    if (blnOK && intNum <= 0)
                    {
                        DataSource.Num = 0;
                    }
                    else if (blnOK && DataSource.Num > intNum)
                    {
                        DataSource.Num = 0;
                    }
                    else if (!blnOK || intNum != DataSource.Num)
                    {
                        DataSource.Num = DataSource.Num;
                    }
                }

                // The display is refreshed before SourceChanged is raised, so listeners see a row
                // that already matches the updated entity.
                SetSource(DataSource);
                if (SourceChanged != null)
                {
                    SourceChanged(this, e);
                }
            }
        }

        /// <summary>
        /// 添加数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ucNum_AddClick(object sender, EventArgs e)
        {
            // AddClick fires before ItemClick, and both pass this row as sender rather than the
            // child control that was clicked.
            if (AddClick != null)
            {
                AddClick(this, e);
            }
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }

        /// <summary>
        /// 减少数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ucNum_MinusClick(object sender, EventArgs e)
        {
            // Follows the same order as the add handler: MinusClick first, then ItemClick, both
            // with this row as sender.
            if (MinusClick != null)
            {
                MinusClick(this, e);
            }
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }

        /// <summary>
        /// 设置选择状态
        /// </summary>
        /// <param name="blnSelected"></param>
        public virtual void SetSelect(bool blnSelected)
        {
            if (blnSelected)
            {
                // A selected row gets a light tint; an unselected row becomes Transparent so the
                // parent's background shows through.
                this.BackColor = Color.FromArgb(255, 247, 245);
            }
            else
            {
                this.BackColor = Color.Transparent;
               
            }
        }

        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Item_MouseDown(object sender, MouseEventArgs e)
        {
            if (ItemClick != null)
            {
                // The MouseEventArgs are passed on as plain EventArgs, with this row as sender, so
                // handlers can tell which item was pressed.
                ItemClick(this, e);
            }
        }

        /// <summary>
        /// The base hooks do nothing, so setting a flag has no visible effect unless a subclass
        /// overrides the hook.
        /// </summary>
        protected virtual void SetIsShowCode(bool bln)
        {
        }

        protected virtual void SetIsShowOldPrice(bool bln)
        {
        }

        protected virtual void SetIsCanModefyNum(bool bln)
        {
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="entity"></param>
        public virtual void SetSource(ShopingCartItemEntity entity)
        {
        }

        /// <summary>
        /// 添加数量
        /// </summary>
        public virtual void NumAddClick()
        {
        }

        /// <summary>
        /// 减少数量
        /// </summary>
        public virtual void NumMinusClick()
        {
        }

        #region 方法

        protected void ShowKeyBorder_Event(object sender, EventArgs e)
        {
            if (ShowKeyBorderEvent != null)
            {
                // Unlike the other relays, this passes on the original sender, so handlers receive
                // the child control that raised it rather than this row.
                ShowKeyBorderEvent(sender, e);
            }
        }

        protected void HideKeyBorder_Event(object sender, EventArgs e)
        {
            if (HideKeyBorderEvent != null)
            {
                HideKeyBorderEvent(sender, e);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container, and only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
