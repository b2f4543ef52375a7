using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// A button drawn on UCControlBase: face text and colours (BtnText, BtnFont, BtnForeColor,
    /// BtnBackColor), an optional badge (IsShowTips, TipsText), and BtnClick on a click.
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class UCBtnExt : UCControlBase
    {
        private readonly Label lbl;
        private readonly Label lblTips;
        private bool btnEnabled = true;
        private Color btnForeColor = Color.White;

        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick;

        public UCBtnExt()
        {
            lbl = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent, ForeColor = Color.White, Font = new Font("微软雅黑", 12F) };
            lblTips = new Label { AutoSize = false, Size = new Size(24, 24), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.FromArgb(255, 77, 59), ForeColor = Color.White, Font = new Font("Arial Unicode MS", 8F), Visible = false };
            lbl.MouseDown += (s, e) => OnMouseDown(e);
            lbl.Click += (s, e) => OnClick(e);
            lblTips.Click += (s, e) => OnClick(e);
            Controls.Add(lblTips);
            Controls.Add(lbl);
            IsRadius = true;
            IsShowRect = true;
            FillColor = Color.FromArgb(255, 77, 59);
            RectColor = Color.FromArgb(255, 77, 59);
            Size = new Size(184, 60);
            Cursor = Cursors.Hand;
        }

        [Category("自定义"), Description("按钮文字")]
        public string BtnText
        {
            get { return lbl.Text; }
            set { lbl.Text = value; }
        }

        [Category("自定义"), Description("按钮字体")]
        public Font BtnFont
        {
            get { return lbl.Font; }
            set { lbl.Font = value; }
        }

        [Category("自定义"), Description("按钮字体颜色")]
        public Color BtnForeColor
        {
            get { return btnForeColor; }
            set { btnForeColor = value; if (btnEnabled) lbl.ForeColor = value; }
        }

        [Category("自定义"), Description("按钮背景色")]
        public Color BtnBackColor
        {
            get { return lbl.BackColor; }
            set { lbl.BackColor = value; }
        }

        [Category("自定义"), Description("是否显示角标")]
        public bool IsShowTips
        {
            get { return lblTips.Visible; }
            set { lblTips.Visible = value; if (value) lblTips.BringToFront(); }
        }

        [Category("自定义"), Description("角标文字")]
        public string TipsText
        {
            get { return lblTips.Text; }
            set { lblTips.Text = value; }
        }

        [Category("自定义"), Description("按钮是否可用；不可用时不引发 BtnClick")]
        public bool BtnEnabled
        {
            get { return btnEnabled; }
            set { btnEnabled = value; lbl.ForeColor = value ? btnForeColor : Color.Gray; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            lblTips.Location = new Point(Width - lblTips.Width, 0);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (btnEnabled && Enabled && BtnClick != null)
            {
                BtnClick(this, e);
            }
        }
    }

    /// <summary>A rounded button of the pay screen: BtnText, BtnColor, BtnFontColor, BtnClick.</summary>
    [DefaultEvent("BtnClick")]
    public class UCBtnFillet : UCControlBase
    {
        private readonly Label lbl;

        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick;

        public UCBtnFillet()
        {
            lbl = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            lbl.Click += (s, e) => OnClick(e);
            Controls.Add(lbl);
            IsRadius = true;
            IsShowRect = true;
            ConerRadius = 10;
            Size = new Size(120, 50);
            Cursor = Cursors.Hand;
        }

        [Category("自定义"), Description("按钮文字")]
        public string BtnText
        {
            get { return lbl.Text; }
            set { lbl.Text = value; }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            lbl.Font = Font;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (BtnClick != null)
            {
                BtnClick(this, e);
            }
        }
    }
}
