/*
 * Builds a payment keypad on a 5×4 grid. Column 0 holds four quick-amount keys, columns 1 to 3
 * hold the digit keys, and column 4 holds backspace, cancel and a two-row OK key. Every key is a
 * Label that reacts to MouseDown, so it fires on press rather than on release. Setting PayCount
 * rewrites the quick-amount texts. Number and quick-amount keys pass their text as the event
 * sender; the other keys pass the Label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// Payment keypad: number keys (NumClick, sender = the key text: a digit, "." or "-"),
    /// backspace, cancel and OK keys, and a column of quick amounts worked out from PayCount
    /// (MoneyClick, sender = the amount text).
    /// </summary>
    [DefaultEvent("NumClick")]
    public class UCKeyBorderPay : UserControl
    {
        private readonly TableLayoutPanel table;
        /// <summary>
        /// The quick-amount keys, top to bottom in column 0. An empty Text marks a key with no
        /// amount, and such a key raises nothing.
        /// </summary>
        private readonly Label[] moneyKeys = new Label[4];
        private decimal payCount;

        public event EventHandler NumClick;
        public event EventHandler BackspaceClick;
        public event EventHandler CancelClick;
        public event EventHandler MoneyClick;
        public event EventHandler OKClick;

        public UCKeyBorderPay()
        {
            table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 5, RowCount = 4, BackColor = Color.FromArgb(238, 238, 238) };
            for (int i = 0; i < 5; i++) table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            for (int i = 0; i < 4; i++) table.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            for (int i = 0; i < 4; i++)
            {
                // The sender is the key's text string, not the Label, so a handler can parse the
                // amount straight from it.
                moneyKeys[i] = CreateKey(string.Empty, (s, e) => { if (MoneyClick != null && ((Label)s).Text != string.Empty) MoneyClick(((Label)s).Text, e); });
                table.Controls.Add(moneyKeys[i], 0, i);
            }
            // Laid out like a calculator: the top row is 7 8 9 and the bottom row is "-", "0" and
            // ".".
            string[,] nums = { { "7", "8", "9" }, { "4", "5", "6" }, { "1", "2", "3" }, { "-", "0", "." } };
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 3; col++)
                {
                    // The column is shifted by one because column 0 belongs to the quick-amount
                    // keys.
                    table.Controls.Add(CreateKey(nums[row, col], (s, e) => { if (NumClick != null) NumClick(((Label)s).Text, e); }), col + 1, row);
                }
            }
            table.Controls.Add(CreateKey("删除", (s, e) => { if (BackspaceClick != null) BackspaceClick(s, e); }), 4, 0);
            table.Controls.Add(CreateKey("取消", (s, e) => { if (CancelClick != null) CancelClick(s, e); }), 4, 1);
            Label ok = CreateKey("确定", (s, e) => { if (OKClick != null) OKClick(s, e); });
            ok.BackColor = Color.FromArgb(255, 77, 59);
            ok.ForeColor = Color.White;
            table.Controls.Add(ok, 4, 2);
            // OK starts at row 2 and spans rows 2 and 3, filling the bottom of column 4.
            table.SetRowSpan(ok, 2);
            Controls.Add(table);
            Size = new Size(500, 280);
        }

        /// <summary>The amount due; the quick amounts are this amount and the next round 10, 50 and 100 above it.</summary>
        [Browsable(false)]
        public decimal PayCount
        {
            get { return payCount; }
            set
            {
                payCount = value;
                List<decimal> amounts = new List<decimal>();
                // Each step rounds the due amount up to a multiple of that step. For 23.45 this
                // gives 23.45, 30, 50 and 100; for 100 every step gives 100, so only one key is
                // filled and the other three are blanked.
                foreach (decimal step in new[] { 0.01m, 10m, 50m, 100m })
                {
                    decimal amount = Math.Ceiling(value / step) * step;
                    // Zero or negative results are dropped, so a PayCount of 0 leaves every key
                    // empty. Contains drops repeats, which keeps the list in ascending order with
                    // no duplicates.
                    if (amount > 0 && !amounts.Contains(amount)) amounts.Add(amount);
                }
                for (int i = 0; i < moneyKeys.Length; i++)
                {
                    // Keys beyond the number of distinct amounts get an empty text. The "0.00"
                    // format follows the current culture's decimal separator.
                    moneyKeys[i].Text = i < amounts.Count ? amounts[i].ToString("0.00") : string.Empty;
                }
            }
        }

        private static Label CreateKey(string text, MouseEventHandler handler)
        {
            Label key = new Label { Dock = DockStyle.Fill, Margin = new Padding(1), BackColor = Color.White, Font = new Font("微软雅黑", 16F), TextAlign = ContentAlignment.MiddleCenter, Text = text };
            key.MouseDown += handler;
            return key;
        }
    }
}
