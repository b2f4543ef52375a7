using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// A check box drawn as a box followed by TextValue. A click toggles Checked and raises CheckedChangeEvent.
    /// </summary>
    [DefaultEvent("CheckedChangeEvent")]
    public class UCCheckBox : UserControl
    {
        private bool isChecked;
        private string textValue = "复选框";
        private Color textColor = Color.FromArgb(62, 62, 62);
        private Color checkColor = Color.FromArgb(255, 77, 59);

        [Category("自定义"), Description("选中改变事件")]
        public event EventHandler CheckedChangeEvent;

        public UCCheckBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Font = new Font("微软雅黑", 12F);
            Size = new Size(173, 30);
            Cursor = Cursors.Hand;
        }

        [Category("自定义"), Description("是否选中")]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Invalidate();
                if (CheckedChangeEvent != null) CheckedChangeEvent(this, EventArgs.Empty);
            }
        }

        [Category("自定义"), Description("文字")]
        public string TextValue
        {
            get { return textValue; }
            set { textValue = value; Invalidate(); }
        }

        [Category("自定义"), Description("方框的填充色")]
        public Color FillColor { get; set; } = Color.Transparent;

        [Category("自定义"), Description("文字颜色")]
        public Color SNAPAY_FORECOLOR
        {
            get { return textColor; }
            set { textColor = value; Invalidate(); }
        }

        [Category("自定义"), Description("文字大小")]
        public int SNAPAY_Size
        {
            get { return (int)Font.Size; }
            set { Font = new Font(Font.FontFamily, value); }
        }

        [Category("自定义"), Description("文字")]
        public string SNAPAY_TEXT
        {
            get { return TextValue; }
            set { TextValue = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Checked = !Checked;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(Height - 6, 20);
            Rectangle box = new Rectangle(2, (Height - size) / 2, size, size);
            if (FillColor.A > 0)
            {
                using (SolidBrush fill = new SolidBrush(FillColor))
                {
                    e.Graphics.FillRectangle(fill, box);
                }
            }
            using (Pen pen = new Pen(isChecked ? checkColor : Color.Gray, 1))
            {
                e.Graphics.DrawRectangle(pen, box);
            }
            if (isChecked)
            {
                using (SolidBrush brush = new SolidBrush(checkColor))
                {
                    e.Graphics.FillRectangle(brush, box.X + 4, box.Y + 4, box.Width - 7, box.Height - 7);
                }
            }
            TextRenderer.DrawText(e.Graphics, textValue, Font, new Rectangle(box.Right + 5, 0, Width - box.Right - 5, Height), textColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// A radio button: checking one unchecks the others of the same GroupName under the same
    /// parent. CheckedChangeEvent (also under the name CheckedChanged) is raised on a change.
    /// </summary>
    [DefaultEvent("CheckedChangeEvent")]
    public class UCRadioButton : UserControl
    {
        private bool isChecked;
        private string textValue = "单选按钮";

        [Category("自定义"), Description("选中改变事件")]
        public event EventHandler CheckedChangeEvent;

        [Category("自定义"), Description("选中改变事件")]
        public event EventHandler CheckedChanged
        {
            add { CheckedChangeEvent += value; }
            remove { CheckedChangeEvent -= value; }
        }

        public UCRadioButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Font = new Font("微软雅黑", 12F);
            Size = new Size(173, 30);
            Cursor = Cursors.Hand;
        }

        [Category("自定义"), Description("是否选中")]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && Parent != null)
                {
                    foreach (Control c in Parent.Controls)
                    {
                        UCRadioButton other = c as UCRadioButton;
                        if (other != null && other != this && other.GroupName == GroupName)
                        {
                            other.Checked = false;
                        }
                    }
                }
                Invalidate();
                if (CheckedChangeEvent != null) CheckedChangeEvent(this, EventArgs.Empty);
            }
        }

        [Category("自定义"), Description("分组名")]
        public string GroupName { get; set; }

        [Category("自定义"), Description("文字")]
        public string TextValue
        {
            get { return textValue; }
            set { textValue = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Checked = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int size = Math.Min(Height - 6, 20);
            Rectangle circle = new Rectangle(2, (Height - size) / 2, size, size);
            Color color = isChecked ? Color.FromArgb(255, 77, 59) : Color.Gray;
            using (Pen pen = new Pen(color, 1))
            {
                e.Graphics.DrawEllipse(pen, circle);
            }
            if (isChecked)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillEllipse(brush, circle.X + 5, circle.Y + 5, circle.Width - 10, circle.Height - 10);
                }
            }
            TextRenderer.DrawText(e.Graphics, textValue, Font, new Rectangle(circle.Right + 5, 0, Width - circle.Right - 5, Height), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
