using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// Pages a List&lt;object&gt; Source by PageSize from StartIndex. Reload() raises ShowChanged with
    /// the items of the current page; NextPage()/LastPage() move one page on or back and reload.
    /// The arrow buttons do the same and then raise RightClick/LeftClick.
    /// </summary>
    [DefaultEvent("ShowChanged")]
    public class UCPagerControl : UserControl
    {
        public delegate void PageClickEvent(List<object> pageItems);

        private readonly Label btnLeft;
        private readonly Label btnRight;
        private int startIndex;
        private int pageSize = 1;

        [Category("自定义"), Description("显示的数据改变事件")]
        public event PageClickEvent ShowChanged;

        [Category("自定义"), Description("上一页按钮点击事件")]
        public event PageClickEvent LeftClick;

        [Category("自定义"), Description("下一页按钮点击事件")]
        public event PageClickEvent RightClick;

        public UCPagerControl()
        {
            btnLeft = new Label { Text = "<", Dock = DockStyle.Left, Width = 60, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 16F), Cursor = Cursors.Hand };
            btnRight = new Label { Text = ">", Dock = DockStyle.Right, Width = 60, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 16F), Cursor = Cursors.Hand };
            btnLeft.MouseDown += (s, e) => { LastPage(); if (LeftClick != null) LeftClick(GetCurrentSource()); };
            btnRight.MouseDown += (s, e) => { NextPage(); if (RightClick != null) RightClick(GetCurrentSource()); };
            Controls.Add(btnLeft);
            Controls.Add(btnRight);
            Size = new Size(304, 58);
        }

        [Browsable(false)]
        public List<object> Source { get; set; }

        [Category("自定义"), Description("每页条数")]
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value < 1 ? 1 : value; }
        }

        [Category("自定义"), Description("开始的下标")]
        public int StartIndex
        {
            get { return startIndex; }
            set { startIndex = value < 0 ? 0 : value; }
        }

        /// <summary>The first shown row (as StartIndex).</summary>
        [Browsable(false)]
        public int ShowRow
        {
            get { return StartIndex; }
            set { StartIndex = value; }
        }

        /// <summary>The current page, from 1.</summary>
        [Category("自定义"), Description("当前页，从 1 开始")]
        public int PageIndex
        {
            get { return startIndex / pageSize + 1; }
            set { StartIndex = (value - 1) * pageSize; }
        }

        /// <summary>Rows of a page (as PageSize): FrmReturnGoods pages its list by it.</summary>
        [Category("自定义"), Description("每页显示的行数")]
        public int ShowCount
        {
            get { return PageSize; }
            set { PageSize = value; }
        }

        /// <summary>The items of the current page.</summary>
        public List<object> GetCurrentSource()
        {
            if (Source == null)
            {
                return new List<object>();
            }
            return Source.Skip(startIndex).Take(pageSize).ToList();
        }

        /// <summary>Raises ShowChanged with the current page.</summary>
        public void Reload()
        {
            if (ShowChanged != null)
            {
                ShowChanged(GetCurrentSource());
            }
        }

        /// <summary>Moves one page on, if there is one, and reloads.</summary>
        public void NextPage()
        {
            if (Source == null || startIndex + pageSize >= Source.Count)
            {
                return;
            }
            StartIndex = startIndex + pageSize;
            Reload();
        }

        /// <summary>Moves one page back, if not on the first, and reloads.</summary>
        public void LastPage()
        {
            if (startIndex <= 0)
            {
                return;
            }
            StartIndex = startIndex - pageSize;
            Reload();
        }
    }
}
