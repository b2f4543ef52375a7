using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// A text box with a prompt text and an input rule (InputType): a key that would make the text
    /// break the rule is refused, and a text set or pasted against the rule is put back to OldText.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private TextInputType inputType = TextInputType.NotControl;
        private string promptText = string.Empty;
        private Font promptFont = new Font("微软雅黑", 12F);
        private Color promptColor = Color.Gray;
        private bool restoring;

        public TextBoxEx()
        {
            DecLength = 2;
            MaxValue = 1000000m;
            MinValue = -1000000m;
        }

        [Category("自定义"), Description("输入控制类型")]
        public TextInputType InputType
        {
            get { return inputType; }
            set { inputType = value; }
        }

        [Category("自定义"), Description("InputType 为 Regex 时的正则表达式")]
        public string RegexPattern { get; set; }

        [Category("自定义"), Description("数字类型时的小数位数")]
        public int DecLength { get; set; }

        [Category("自定义"), Description("数字类型时的最大值")]
        public decimal MaxValue { get; set; }

        [Category("自定义"), Description("数字类型时的最小值")]
        public decimal MinValue { get; set; }

        /// <summary>The last text that kept the rule.</summary>
        [Browsable(false)]
        public string OldText { get; set; }

        [Category("自定义"), Description("提示区域")]
        public Rectangle MyRectangle { get; set; }

        [Category("自定义"), Description("水印文字")]
        public string PromptText
        {
            get { return promptText; }
            set { promptText = value ?? string.Empty; Invalidate(); }
        }

        [Category("自定义"), Description("水印字体")]
        public Font PromptFont
        {
            get { return promptFont; }
            set { promptFont = value; Invalidate(); }
        }

        [Category("自定义"), Description("水印颜色")]
        public Color PromptColor
        {
            get { return promptColor; }
            set { promptColor = value; Invalidate(); }
        }

        /// <summary>
        /// Whether a text keeps the input rule. While typing, a text may still lack its digits
        /// ("", "-", "1."), so those pass for the number types; MaxValue is kept, MinValue is left
        /// to the owner (a value is typed from its first digit up).
        /// </summary>
        public bool IsValid(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }
            string pattern;
            switch (inputType)
            {
                case TextInputType.Number:
                case TextInputType.Decmal:
                    pattern = @"^-?\d*(\.\d*)?$";
                    break;
                case TextInputType.UnsignNumber:
                case TextInputType.PositivePointFloat:
                    pattern = @"^\d*(\.\d*)?$";
                    break;
                case TextInputType.Integer:
                    pattern = @"^-?\d*$";
                    break;
                case TextInputType.PositiveInteger:
                    pattern = @"^\d*$";
                    break;
                case TextInputType.Regex:
                case TextInputType.Regular:
                    return string.IsNullOrEmpty(RegexPattern) || Regex.IsMatch(text, RegexPattern);
                default:
                    return true;
            }
            if (!Regex.IsMatch(text, pattern))
            {
                return false;
            }
            int dot = text.IndexOf('.');
            if (dot >= 0 && text.Length - dot - 1 > DecLength)
            {
                return false;
            }
            decimal value;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) && value > MaxValue)
            {
                return false;
            }
            return true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !ReadOnly)
            {
                int start = SelectionStart;
                string text = Text.Remove(start, SelectionLength).Insert(start, e.KeyChar.ToString());
                // A regex usually matches only the whole text, so it is checked when the text changes.
                if (inputType != TextInputType.Regex && inputType != TextInputType.Regular && !IsValid(text))
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (restoring)
            {
                return;
            }
            if (!IsValid(Text))
            {
                restoring = true;
                try
                {
                    Text = OldText ?? string.Empty;
                    SelectionStart = Text.Length;
                }
                finally
                {
                    restoring = false;
                }
                return;
            }
            OldText = Text;
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the prompt is drawn over an empty box.
            if (m.Msg == 0x000F && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(promptText))
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, promptText, promptFont ?? Font, ClientRectangle, promptColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
