/*
 * Implements a numeric stepper: a TextBox-based field between "－" and "＋" labels. Every change
 * goes through the Num setter, which clamps the value to the limits, rewrites the shown text and
 * raises NumChanged only on a real change. The buttons call NumAddClick/NumMinusClick, which raise
 * their own event first and then step Num. Typed text is parsed with invariant culture on Leave or
 * Enter; text that does not parse is replaced by the current value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// A "- number +" stepper. Num is kept between MinValue and MaxValue; every change of Num
    /// raises NumChanged with this control as sender, whose ToString() is the number. The buttons
    /// (or NumAddClick/NumMinusClick) raise AddClick/MinusClick, then change Num by one. A typed
    /// number (IsNumCanInput) is taken when the box loses the focus or Enter is pressed.
    /// </summary>
    [DefaultEvent("NumChanged")]
    public class UCNumTextBox : UserControl
    {
        private readonly Label btnMinus;
        private readonly Label btnAdd;
        private readonly UCTextBoxEx txtNum;
        /// <summary>
        /// Starts at 1 within ±1000000; the constructor writes this value into the box so the text
        /// matches from the start.
        /// </summary>
        private decimal num = 1m;
        private decimal maxValue = 1000000m;
        private decimal minValue = -1000000m;
        private bool isNumCanInput = true;

        [Category("自定义"), Description("数字改变事件，sender.ToString() 为数字")]
        public event EventHandler NumChanged;

        [Category("自定义"), Description("加按钮点击事件")]
        public event EventHandler AddClick;

        [Category("自定义"), Description("减按钮点击事件")]
        public event EventHandler MinusClick;

        public UCNumTextBox()
        {
            btnMinus = new Label { Text = "－", Dock = DockStyle.Left, Width = 36, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 14F), Cursor = Cursors.Hand };
            btnAdd = new Label { Text = "＋", Dock = DockStyle.Right, Width = 36, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 14F), Cursor = Cursors.Hand };
            txtNum = new UCTextBoxEx { Dock = DockStyle.Fill, IsShowRect = false, IsFocusColor = false, InputType = TextInputType.Number };
            txtNum.txtInput.TextAlign = HorizontalAlignment.Center;
            txtNum.txtInput.Text = FormatNum(num);
            // MouseDown rather than Click, so each press steps exactly once.
            btnMinus.MouseDown += (s, e) => NumMinusClick();
            btnAdd.MouseDown += (s, e) => NumAddClick();
            // Typed text is only committed here; while typing, Num keeps its old value.
            txtNum.txtInput.Leave += (s, e) => TakeTypedNum();
            txtNum.txtInput.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) TakeTypedNum(); };
            Controls.Add(txtNum);
            Controls.Add(btnMinus);
            Controls.Add(btnAdd);
            Size = new Size(137, 40);
        }

        [Category("自定义"), Description("数字")]
        public decimal Num
        {
            get { return num; }
            set
            {
                // Clamps the value, for example 10000 with MaxValue 9999 becomes 9999. The text is
                // rewritten even when the value has not changed, so rejected or odd typing is
                // replaced by the formatted number.
                decimal v = Math.Min(maxValue, Math.Max(minValue, value));
                txtNum.txtInput.Text = FormatNum(v);
                // Returning here means a clamp to the same value, or a set to the current value,
                // raises no NumChanged.
                if (v == num)
                {
                    return;
                }
                num = v;
                if (NumChanged != null)
                {
                    NumChanged(this, EventArgs.Empty);
                }
            }
        }

        [Category("自定义"), Description("最大值")]
        public decimal MaxValue
        {
            get { return maxValue; }
            // Also passed on to the inner box's limit. Changing a limit does not re-clamp the
            // current Num; the limit applies from the next set.
            set { maxValue = value; txtNum.MaxValue = value; }
        }

        [Category("自定义"), Description("最小值")]
        public decimal MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        [Category("自定义"), Description("小数位数")]
        public int DecLength
        {
            get { return txtNum.DecLength; }
            set { txtNum.DecLength = value; }
        }

        [Category("自定义"), Description("输入类型")]
        public TextInputType InputType
        {
            get { return txtNum.InputType; }
            set { txtNum.InputType = value; }
        }

        [Category("自定义"), Description("是否可以手动输入数字")]
        public bool IsNumCanInput
        {
            get { return isNumCanInput; }
            // With input off, the box is read-only and clicking it opens no keyboard, so only the
            // buttons change the number.
            set { isNumCanInput = value; txtNum.ReadOnly = !value; txtNum.IsShowKeyboard = value; }
        }

        [Category("自定义"), Description("弹出键盘类型")]
        public KeyBoardType KeyBoardType
        {
            get { return txtNum.KeyBoardType; }
            set { txtNum.KeyBoardType = value; }
        }

        /// <summary>Same as pressing "+".</summary>
        public void NumAddClick()
        {
            // AddClick fires before the step, so its handlers still read the old Num. It fires
            // even at MaxValue, where the step is then clamped away and NumChanged does not
            // follow.
            if (AddClick != null)
            {
                AddClick(this, EventArgs.Empty);
            }
            Num = num + 1;
        }

        /// <summary>Same as pressing "-".</summary>
        public void NumMinusClick()
        {
            if (MinusClick != null)
            {
                MinusClick(this, EventArgs.Empty);
            }
            Num = num - 1;
        }

        /// <summary>The number as text, so a NumChanged handler can read the value from its sender.</summary>
        public override string ToString()
        {
            // Invariant culture, so a NumChanged handler that parses sender.ToString() gets "1.5"
            // in every locale.
            return num.ToString(CultureInfo.InvariantCulture);
        }

        private void TakeTypedNum()
        {
            decimal typed;
            // NumberStyles.Number accepts a sign and group separators, so "1,234.5" gives 1234.5.
            // Text such as "abc" fails, and the last good value is shown again.
            if (decimal.TryParse(txtNum.InputText, NumberStyles.Number, CultureInfo.InvariantCulture, out typed))
            {
                Num = typed;
            }
            else
            {
                txtNum.InputText = FormatNum(num);
            }
        }

        private static string FormatNum(decimal value)
        {
            // Shows at most three decimals with no trailing zeros: 2.50 becomes "2.5" and 1.2346
            // becomes "1.235". Only the display is rounded; num keeps its full value.
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }
    }
}
