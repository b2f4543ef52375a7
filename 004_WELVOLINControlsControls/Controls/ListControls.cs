/*
 * Builds two menus from clickable label rows: a horizontal tab strip and a vertical list. The
 * strip wires up each tab in its panel's ControlAdded handler, so tabs added by SetList or
 * directly through Items behave alike. All of the strip's selection goes through SelectItem: a
 * press raises SelectedItemEvent and ItemClick, while selection by code or by auto-select raises
 * only SelectedItemEvent. The vertical list builds its rows in SetList, recolors the old and the
 * new row on each selection and reports the new row through ItemClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>A tab of UCHorizontalList; DataSource is its key (id) and value (text).</summary>
    [ToolboxItem(false)]
    public class UCHorizontalListItem : UserControl
    {
        private readonly Label lbl;
        private KeyValuePair<string, string> dataSource;

        /// <summary>Raised when the tab is pressed.</summary>
        public event EventHandler SelectedItem;

        public UCHorizontalListItem()
        {
            lbl = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 10F) };
            // The tab itself is the sender, so the strip can cast it back.
            lbl.MouseDown += (s, e) => { if (SelectedItem != null) SelectedItem(this, e); };
            Controls.Add(lbl);
            Size = new Size(73, 18);
        }

        public KeyValuePair<string, string> DataSource
        {
            get { return dataSource; }
            // Only the value is shown; the key stays in DataSource for the owner.
            set { dataSource = value; lbl.Text = value.Value; }
        }

        public void SetSelect(bool selected)
        {
            lbl.ForeColor = selected ? Color.White : Color.FromArgb(62, 62, 62);
            BackColor = selected ? Color.FromArgb(255, 77, 59) : Color.Transparent;
        }
    }

    /// <summary>
    /// A horizontal strip of tabs (categories). Items holds the tabs; a pressed tab becomes
    /// SelectedItem and raises SelectedItemEvent and ItemClick (sender = the tab).
    /// </summary>
    [DefaultEvent("SelectedItemEvent")]
    public class UCHorizontalList : UserControl
    {
        private readonly FlowLayoutPanel panList;
        private UCHorizontalListItem selectedItem;
        /// <summary>
        /// Starts at the tab's own default width of 73 and is applied to each tab as it is added.
        /// </summary>
        private int itemWidth = 73;

        [Category("自定义"), Description("选中项事件")]
        public event EventHandler SelectedItemEvent;

        [Category("自定义"), Description("项点击事件")]
        public event EventHandler ItemClick;

        public UCHorizontalList()
        {
            panList = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Margin = new Padding(0) };
            // Runs for every control added to the panel; controls that are not tabs are left as
            // they are.
            panList.ControlAdded += (s, e) =>
            {
                UCHorizontalListItem item = e.Control as UCHorizontalListItem;
                if (item == null) return;
                item.Width = itemWidth;
                item.Margin = new Padding(0);
                item.SelectedItem += (a, b) => SelectItem((UCHorizontalListItem)a, true);
                // Auto-select picks the first tab added while nothing is selected; it raises
                // SelectedItemEvent but not ItemClick.
                if (IsAutoSelectFirst && selectedItem == null) SelectItem(item, false);
            };
            Controls.Add(panList);
        }

        /// <summary>The tabs.</summary>
        [Browsable(false)]
        public Control.ControlCollection Items
        {
            get { return panList.Controls; }
        }

        [Browsable(false)]
        public UCHorizontalListItem SelectedItem
        {
            get { return selectedItem; }
            // Selecting by code raises SelectedItemEvent only; null clears the selection without
            // any event.
            set { SelectItem(value, false); }
        }

        [Category("自定义"), Description("是否自动选中第一项")]
        public bool IsAutoSelectFirst { get; set; }

        [Category("自定义"), Description("项宽度")]
        public int ItemWdith
        {
            get { return itemWidth; }
            set
            {
                itemWidth = value;
                // Resizes the tabs already present; tabs added later take the width in
                // ControlAdded.
                foreach (Control c in panList.Controls) c.Width = value;
            }
        }

        [Category("自定义"), Description("圆角")]
        public int Radius { get; set; }

        /// <summary>Replaces the tabs by one per key/value pair.</summary>
        public void SetList(List<KeyValuePair<string, string>> lst)
        {
            // Cleared first so that, with IsAutoSelectFirst set, the first new tab becomes
            // selected as it is added; lst must not be null.
            selectedItem = null;
            panList.Controls.Clear();
            foreach (KeyValuePair<string, string> kv in lst)
            {
                panList.Controls.Add(new UCHorizontalListItem { DataSource = kv });
            }
        }

        private void SelectItem(UCHorizontalListItem item, bool clicked)
        {
            // Reselecting the selected tab keeps its highlight and raises the events again.
            if (selectedItem != null && selectedItem != item) selectedItem.SetSelect(false);
            selectedItem = item;
            // A null item still clears selectedItem, after the old tab has been unhighlighted.
            if (item == null) return;
            item.SetSelect(true);
            if (SelectedItemEvent != null) SelectedItemEvent(item, EventArgs.Empty);
            if (clicked && ItemClick != null) ItemClick(item, EventArgs.Empty);
        }
    }

    /// <summary>A row of the settings menu: Title, and its DataSource (a ListEntity).</summary>
    public class ListEntity
    {
        public string ID { get; set; }

        public string Title { get; set; }

        public bool ShowMoreBtn { get; set; }
    }

    /// <summary>A row of UCListExt.</summary>
    [ToolboxItem(false)]
    public class UCListItemExt : UserControl
    {
        private readonly Label lblTitle;

        public event EventHandler ItemClick;

        public UCListItemExt()
        {
            lblTitle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };
            lblTitle.MouseDown += (s, e) => { if (ItemClick != null) ItemClick(this, e); };
            Controls.Add(lblTitle);
        }

        public object DataSource { get; private set; }

        public void SetSource(ListEntity entity, Font font)
        {
            DataSource = entity;
            lblTitle.Text = entity.Title;
            // A null font keeps the label's current font.
            if (font != null) lblTitle.Font = font;
        }

        public void SetColors(Color back, Color fore)
        {
            BackColor = back;
            lblTitle.ForeColor = fore;
        }
    }

    /// <summary>
    /// A vertical menu list: SetList builds one row per ListEntity; a pressed row is selected and
    /// raises ItemClick (AutoSelectFirst selects the first row when the list is set).
    /// </summary>
    [DefaultEvent("ItemClick")]
    public class UCListExt : UserControl
    {
        public delegate void ItemClickEvent(UCListItemExt item);

        private UCListItemExt selected;

        [Category("自定义"), Description("项点击事件")]
        public event ItemClickEvent ItemClick;

        public UCListExt()
        {
            // These are defaults; SetList reads the height, colors and title font when it builds
            // rows, so later changes only affect rows built afterwards.
            ItemHeight = 60;
            ItemBackColor = Color.White;
            ItemForeColor = Color.Black;
            ItemSelectedBackColor = Color.FromArgb(73, 119, 232);
            ItemSelectedForeColor = Color.White;
            TitleFont = new Font("微软雅黑", 12F);
        }

        public bool AutoSelectFirst { get; set; }
        public Color ItemBackColor { get; set; }
        public Color ItemForeColor { get; set; }
        public Color ItemForeColor2 { get; set; }
        public int ItemHeight { get; set; }
        public Color ItemSelectedBackColor { get; set; }
        public Color ItemSelectedForeColor { get; set; }
        public Color ItemSelectedForeColor2 { get; set; }
        public bool SelectedCanClick { get; set; }
        public Font Title2Font { get; set; }
        public Font TitleFont { get; set; }

        public void SetList(List<ListEntity> lst)
        {
            // Removes the old rows and forgets the selection, which pointed into them.
            Controls.Clear();
            selected = null;
            UCListItemExt first = null;
            // Rows docked to the top stack with the last one added at the top, so adding from the
            // end puts lst[0] at the top, and first ends as that top row.
            for (int i = lst.Count - 1; i >= 0; i--)
            {
                UCListItemExt item = new UCListItemExt { Dock = DockStyle.Top, Height = ItemHeight };
                item.SetSource(lst[i], TitleFont);
                item.SetColors(ItemBackColor, ItemForeColor);
                // The cast works because UCListItemExt raises ItemClick with itself as sender.
                item.ItemClick += (s, e) => SelectItem((UCListItemExt)s);
                Controls.Add(item);
                first = item;
            }
            if (AutoSelectFirst && first != null)
            {
                SelectItem(first);
            }
        }

        private void SelectItem(UCListItemExt item)
        {
            // A press on the selected row does nothing unless SelectedCanClick is set, in which
            // case it reselects the row and raises ItemClick again.
            if (item == selected && !SelectedCanClick) return;
            // Restores the old row's normal colors before the new one is highlighted.
            if (selected != null) selected.SetColors(ItemBackColor, ItemForeColor);
            selected = item;
            item.SetColors(ItemSelectedBackColor, ItemSelectedForeColor);
            if (ItemClick != null) ItemClick(item);
        }
    }

    /// <summary>A tree view of the settings screens (drawn by the framework).</summary>
    public class TreeViewEx : TreeView
    {
    }
}
