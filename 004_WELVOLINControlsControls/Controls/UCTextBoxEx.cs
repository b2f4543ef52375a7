/*
 * Wraps a bordered text box with a clear button, a search button and an optional pop-up number
 * keyboard. Most properties simply forward to txtInput, which holds the value. Focus events swap
 * the border colour and close the keyboard. The keyboard lives in a separate no-activate form
 * created on MouseDown, and at most one is open per box. Its keys edit txtInput through the
 * selection and caret, and Enter is replayed as a real key press so the box's own Enter handling
 * runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// A boxed TextBoxEx (txtInput) with prompt text, input rule, an optional clear button, an
    /// optional search button (SearchClick) and an optional pop-up keyboard (IsShowKeyboard,
    /// KeyBoardType). InputText is the value.
    /// </summary>
    [DefaultEvent("SearchClick")]
    public class UCTextBoxEx : UCControlBase
    {
        /// <summary>
        /// Public so owners can reach the inner box directly; UCNumTextBox sets its alignment and
        /// handlers this way.
        /// </summary>
        public TextBoxEx txtInput;
        private readonly Label btnClear;
        private readonly Label btnSearch;
        private bool isFocusColor = true;
        private Color focusBorderColor = Color.FromArgb(255, 77, 59);
        /// <summary>
        /// Border colour saved on focus so it can be put back on focus loss; it stays Empty until
        /// the first focus.
        /// </summary>
        private Color oldRectColor;
        /// <summary>
        /// The open keyboard form, or null. ShowKeyboard creates it and HideKeyboard clears it.
        /// </summary>
        private Form keyboardForm;

        [Category("自定义"), Description("搜索按钮点击事件")]
        public event EventHandler SearchClick;

        [Category("自定义"), Description("水印文字改变事件")]
        public event EventHandler PromptTextChanged;

        public UCTextBoxEx()
        {
            txtInput = new TextBoxEx { BorderStyle = BorderStyle.None, Font = new Font("微软雅黑", 15F), Dock = DockStyle.Fill };
            btnClear = new Label { Text = "×", Dock = DockStyle.Right, Width = 30, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Gray, Cursor = Cursors.Hand, Visible = false };
            btnSearch = new Label { Text = "搜索", Dock = DockStyle.Right, Width = 50, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Gray, Cursor = Cursors.Hand, Visible = false };
            // Focus is returned to the box so typing can continue after clearing.
            btnClear.MouseDown += (s, e) => { txtInput.Clear(); txtInput.Focus(); };
            btnSearch.MouseDown += (s, e) => { if (SearchClick != null) SearchClick(this, EventArgs.Empty); };
            // The colour in use is saved before the focus colour replaces it; with IsFocusColor
            // off the border never changes.
            txtInput.GotFocus += (s, e) => { if (isFocusColor) { oldRectColor = RectColor; RectColor = focusBorderColor; } };
            // Every loss of focus also closes the keyboard. ShowKeyboard hands the focus back so
            // its own pop-up does not trigger this.
            txtInput.LostFocus += (s, e) => { if (isFocusColor && oldRectColor != Color.Empty) RectColor = oldRectColor; HideKeyboard(); };
            // The clear button shows only when enabled and text is present. base.OnTextChanged
            // raises this control's TextChanged, so handlers attached to the wrapper see each edit
            // of the inner box.
            txtInput.TextChanged += (s, e) => { btnClear.Visible = IsShowClearBtn && txtInput.Text.Length > 0; base.OnTextChanged(e); };
            // Each press asks for the keyboard, and ShowKeyboard ignores it when one is already
            // open.
            txtInput.MouseDown += (s, e) => { if (IsShowKeyboard) ShowKeyboard(); };
            Controls.Add(txtInput);
            Controls.Add(btnClear);
            Controls.Add(btnSearch);
            Padding = new Padding(5);
            IsShowRect = true;
            Size = new Size(250, 42);
        }

        [Category("自定义"), Description("值")]
        public string InputText
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        /// <summary>
        /// Text is redirected to the inner box, so Text, InputText and Value all read the same
        /// string.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        /// <summary>The value, as UCCashPrinter reads it.</summary>
        [Browsable(false)]
        public string Value
        {
            get { return txtInput.Text; }
        }

        [Category("自定义"), Description("输入控制类型")]
        public TextInputType InputType
        {
            get { return txtInput.InputType; }
            set { txtInput.InputType = value; }
        }

        [Category("自定义"), Description("正则表达式")]
        public string RegexPattern
        {
            get { return txtInput.RegexPattern; }
            set { txtInput.RegexPattern = value; }
        }

        [Category("自定义"), Description("小数位数")]
        public int DecLength
        {
            get { return txtInput.DecLength; }
            set { txtInput.DecLength = value; }
        }

        [Category("自定义"), Description("最大值")]
        public decimal MaxValue
        {
            get { return txtInput.MaxValue; }
            set { txtInput.MaxValue = value; }
        }

        [Category("自定义"), Description("最小值")]
        public decimal MinValue
        {
            get { return txtInput.MinValue; }
            set { txtInput.MinValue = value; }
        }

        [Category("自定义"), Description("水印文字")]
        public string PromptText
        {
            get { return txtInput.PromptText; }
            set
            {
                txtInput.PromptText = value;
                if (PromptTextChanged != null) PromptTextChanged(this, EventArgs.Empty);
            }
        }

        [Category("自定义"), Description("水印字体")]
        public Font PromptFont
        {
            get { return txtInput.PromptFont; }
            set { txtInput.PromptFont = value; }
        }

        [Category("自定义"), Description("水印颜色")]
        public Color PromptColor
        {
            get { return txtInput.PromptColor; }
            set { txtInput.PromptColor = value; }
        }

        [Category("自定义"), Description("获得焦点时是否改变边框颜色")]
        public bool IsFocusColor
        {
            get { return isFocusColor; }
            set { isFocusColor = value; }
        }

        [Category("自定义"), Description("是否填充背景色")]
        public bool IsFillColor { get; set; }

        [Category("自定义"), Description("是否显示清除按钮")]
        public bool IsShowClearBtn { get; set; }

        [Category("自定义"), Description("是否显示搜索按钮")]
        public bool IsShowSearchBtn
        {
            get { return btnSearch.Visible; }
            set { btnSearch.Visible = value; }
        }

        [Category("自定义"), Description("点击时是否弹出键盘")]
        public bool IsShowKeyboard { get; set; }

        [Category("自定义"), Description("弹出键盘类型")]
        public KeyBoardType KeyBoardType { get; set; }

        /// <summary>
        /// Second name for KeyBoardType; both read and write the same setting.
        /// </summary>
        [Category("自定义"), Description("弹出键盘类型（旧名）")]
        public KeyBoardType Input_Type
        {
            get { return KeyBoardType; }
            set { KeyBoardType = value; }
        }

        [Category("自定义"), Description("主题")]
        public object Theme { get; set; }

        [Category("自定义")]
        public bool ReadOnly
        {
            get { return txtInput.ReadOnly; }
            set { txtInput.ReadOnly = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A fill colour is used only when enabled and not Transparent. A partly transparent
            // choice falls back to an opaque parent colour, else to white. For example, a
            // semi-transparent BackColor on a white panel paints the box white.
            Color color = IsFillColor && FillColor != Color.Transparent ? FillColor : BackColor;
            // A TextBox takes no transparent colour under Mono: it shows the parent's, or white.
            txtInput.BackColor = color.A == 255 ? color : (Parent != null && Parent.BackColor.A == 255 ? Parent.BackColor : Color.White);
            base.OnPaint(e);
        }

        /// <summary>Shows the number keyboard under the box, without taking the focus from it.</summary>
        private void ShowKeyboard()
        {
            // One keyboard at a time; a disposed form counts as none.
            if (keyboardForm != null && !keyboardForm.IsDisposed)
            {
                return;
            }
            UCKeyBorderNum keys = new UCKeyBorderNum { Dock = DockStyle.Fill, UseCustomEvent = true };
            // The sender is the key text. Setting SelectedText replaces any selection, or inserts
            // at the caret when nothing is selected.
            keys.NumClick += (s, e) => { txtInput.SelectedText = Convert.ToString(s); };
            keys.BackspaceClick += (s, e) =>
            {
                int start = txtInput.SelectionStart;
                // Without a selection this deletes the character before the caret: "123" with the
                // caret at 3 becomes "12" with the caret at 2. At position 0 the else branch runs
                // and changes nothing.
                if (txtInput.SelectionLength == 0 && start > 0)
                {
                    // Setting Text moves the caret, so the saved start is used to put it back one
                    // place left.
                    txtInput.Text = txtInput.Text.Remove(start - 1, 1);
                    txtInput.SelectionStart = start - 1;
                }
                else
                {
                    txtInput.SelectedText = string.Empty;
                }
            };
            // The keyboard is closed and focus restored before the Enter is sent, so the key
            // reaches txtInput and KeyDown handlers such as UCNumTextBox's commit run.
            keys.EnterClick += (s, e) => { HideKeyboard(); txtInput.Focus(); SendKeys.Send("{ENTER}"); };
            keys.RetractClick += (s, e) => HideKeyboard();
            Form form = new KeyboardForm { Size = keys.Size };
            form.Controls.Add(keys);
            // Screen point under the box's bottom-left corner, so the keyboard opens just below
            // it.
            Point p = PointToScreen(new Point(0, Height));
            form.Location = p;
            // Mono gives a form it shows the focus: the box's LostFocus must not close it then, so it
            // is kept only after Show, and the focus goes back to the box.
            form.Show(FindForm());
            keyboardForm = form;
            txtInput.Focus();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // A hidden box must not leave its keyboard floating.
            if (!Visible) HideKeyboard();
        }

        private void HideKeyboard()
        {
            // Disposed, not closed: Mono ignores Close on it while a dialog is modal.
            Form form = keyboardForm;
            // The field is cleared before Dispose, so a nested call reached while disposing finds
            // nothing left to dispose.
            keyboardForm = null;
            if (form != null && !form.IsDisposed)
            {
                form.Dispose();
            }
        }

        /// <summary>A borderless pop-up that does not take the focus when shown.</summary>
        private class KeyboardForm : Form
        {
            public KeyboardForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                // Kept above its owner so the keys stay clickable over the form.
                TopMost = true;
            }

            /// <summary>
            /// Together with WS_EX_NOACTIVATE this stops showing and clicking the pop-up from
            /// stealing activation.
            /// </summary>
            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }

            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x08000000; // WS_EX_NOACTIVATE: a key press leaves the focus in the box
                    return cp;
                }
            }
        }
    }
}
