using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// A boxed drop-down list. Source holds key/value pairs (key = the value, value = the shown
    /// text); SelectedValue, SelectedText/TextValue and SelectedIndex read and set the choice, and
    /// SelectedChangedEvent is raised when it changes.
    /// </summary>
    [DefaultEvent("SelectedChangedEvent")]
    public class UCComboBox : UCControlBase
    {
        private readonly ComboBox box;
        private List<KeyValuePair<string, string>> source;
        private Dictionary<string, string> dataSource;

        [Category("自定义"), Description("选中项改变事件")]
        public event EventHandler SelectedChangedEvent;

        public UCComboBox()
        {
            box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, Font = new Font("微软雅黑", 12F) };
            // Mono sizes items by Latin text and draws no line taller than an item; Chinese falls back to a taller font.
            box.ItemHeight = Math.Max(box.ItemHeight, TextRenderer.MeasureText("大华", box.Font).Height);
            box.SelectedIndexChanged += (s, e) => { if (SelectedChangedEvent != null) SelectedChangedEvent(this, e); };
            Controls.Add(box);
            Padding = new Padding(2);
            Size = new Size(173, 32);
        }

        [Category("自定义"), Description("数据源：Key 为值，Value 为显示文字")]
        public List<KeyValuePair<string, string>> Source
        {
            get { return source; }
            set
            {
                source = value;
                box.BeginUpdate();
                box.Items.Clear();
                if (value != null)
                {
                    foreach (KeyValuePair<string, string> item in value)
                    {
                        box.Items.Add(item.Value);
                    }
                }
                box.EndUpdate();
            }
        }

        [Category("自定义"), Description("数据源：Key 为值，Value 为显示文字")]
        public Dictionary<string, string> DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Source = value == null ? null : value.ToList(); }
        }

        [Category("自定义"), Description("值成员")]
        public string ValueMeber { get; set; }

        [Category("自定义"), Description("显示成员")]
        public string DisplayMember { get; set; }

        [Browsable(false)]
        public IList Items
        {
            get { return box.Items; }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return box.SelectedIndex; }
            set { box.SelectedIndex = value < box.Items.Count ? value : -1; }
        }

        /// <summary>The value (Source key) of the choice; setting it chooses the item with that key.</summary>
        [Browsable(false)]
        public string SelectedValue
        {
            get
            {
                int i = box.SelectedIndex;
                if (i < 0) return null;
                return source != null && i < source.Count ? source[i].Key : Convert.ToString(box.Items[i]);
            }
            set { SelectedIndex = ValueToIndex(value); }
        }

        /// <summary>The shown text of the choice; setting it chooses the item with that text.</summary>
        [Browsable(false)]
        public string SelectedText
        {
            get { return box.SelectedIndex < 0 ? null : Convert.ToString(box.Items[box.SelectedIndex]); }
            set { SelectedIndex = value == null ? -1 : box.Items.IndexOf(value); }
        }

        /// <summary>The shown text.</summary>
        [Category("自定义"), Description("显示文字")]
        public string TextValue
        {
            get { return box.Text; }
            set
            {
                int i = value == null ? -1 : box.Items.IndexOf(value);
                if (i >= 0 || box.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    box.SelectedIndex = i;
                }
                else
                {
                    box.Text = value;
                }
            }
        }

        [Category("自定义"), Description("下拉样式")]
        public ComboBoxStyle BoxStyle
        {
            get { return box.DropDownStyle; }
            set { box.DropDownStyle = value; }
        }

        [Category("自定义"), Description("下拉框高度")]
        public int DropPanelHeight
        {
            get { return box.DropDownHeight; }
            set { if (value > 0) box.DropDownHeight = value; }
        }

        [Category("自定义"), Description("下拉项宽度")]
        public int ItemWidth
        {
            get { return box.DropDownWidth; }
            set { if (value > 0) box.DropDownWidth = value; }
        }

        [Category("自定义"), Description("背景色")]
        public Color BackColorExt
        {
            get { return box.BackColor; }
            set { box.BackColor = value; }
        }

        /// <summary>Set by the peripheral settings; the list keeps no "all" entry either way.</summary>
        [Browsable(false)]
        public bool isnotall { get; set; }

        /// <summary>Index of the item whose value (Source key, else shown text) equals value, or -1.</summary>
        public int ValueToIndex(object value)
        {
            string key = Convert.ToString(value);
            if (source != null)
            {
                return source.FindIndex(p => p.Key == key);
            }
            return box.Items.IndexOf(key);
        }
    }
}
