using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// Number keyboard: a grid of key labels, the key's text in its Tag. A key press sends the
    /// text to the focused control (SendKeys), or, with UseCustomEvent, raises NumClick (sender =
    /// the key text), BackspaceClick, EnterClick or RetractClick instead.
    /// </summary>
    [DefaultEvent("NumClick")]
    public partial class UCKeyBorderNum
    {
        private const string KeyBackspace = "{BACKSPACE}";
        private const string KeyEnter = "{ENTER}";
        private const string KeyRetract = "{RETRACT}";

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;

        [Category("自定义"), Description("数字点击事件，sender 为按键文字")]
        public event EventHandler NumClick;

        [Category("自定义"), Description("删除点击事件")]
        public event EventHandler BackspaceClick;

        [Category("自定义"), Description("回车点击事件")]
        public event EventHandler EnterClick;

        [Category("自定义"), Description("收起点击事件")]
        public event EventHandler RetractClick;

        [Category("自定义"), Description("是否使用自定义事件（否则发送按键）")]
        public bool UseCustomEvent { get; set; }

        public UCKeyBorderNum()
        {
            InitializeComponent();
        }

        private void Key_MouseDown(object sender, MouseEventArgs e)
        {
            string key = Convert.ToString(((Control)sender).Tag);
            if (!UseCustomEvent)
            {
                if (key != KeyRetract)
                {
                    SendKeys.Send(key);
                }
                else if (RetractClick != null)
                {
                    RetractClick(sender, e);
                }
                return;
            }
            EventHandler handler;
            switch (key)
            {
                case KeyBackspace: handler = BackspaceClick; break;
                case KeyEnter: handler = EnterClick; break;
                case KeyRetract: handler = RetractClick; break;
                default: handler = NumClick; break;
            }
            if (handler != null)
            {
                handler(key == KeyBackspace || key == KeyEnter || key == KeyRetract ? sender : key, e);
            }
        }

        private Label CreateKey(string text, string tag)
        {
            Label key = new Label
            {
                Dock = DockStyle.Fill,
                Font = new Font("Arial", 20F),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding(1),
                BackColor = Color.White,
                Text = text,
                Tag = tag
            };
            key.MouseDown += Key_MouseDown;
            return key;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 4;
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            }
            this.tableLayoutPanel1.BackColor = Color.FromArgb(238, 238, 238);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            string[,] keys = { { "1", "2", "3" }, { "4", "5", "6" }, { "7", "8", "9" }, { ".", "0", "00" } };
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 3; col++)
                {
                    this.tableLayoutPanel1.Controls.Add(CreateKey(keys[row, col], keys[row, col]), col, row);
                }
            }
            Label backspace = CreateKey(string.Empty, KeyBackspace);
            backspace.Image = Properties.Resources.HFCFHIKKMDNFFCPJIALCMHIDEGEEPNAGJALC();
            this.tableLayoutPanel1.Controls.Add(backspace, 3, 0);
            this.tableLayoutPanel1.Controls.Add(CreateKey("收起", KeyRetract), 3, 1);
            Label enter = CreateKey("确定", KeyEnter);
            enter.BackColor = Color.FromArgb(255, 77, 59);
            enter.ForeColor = Color.White;
            this.tableLayoutPanel1.Controls.Add(enter, 3, 2);
            this.tableLayoutPanel1.SetRowSpan(enter, 2);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCKeyBorderNum";
            this.Size = new Size(424, 218);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
