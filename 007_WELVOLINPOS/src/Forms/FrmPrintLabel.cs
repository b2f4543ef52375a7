/*
 * Collects goods lines and prints labels for them through the current label printer. A line comes
 * either from a typed code looked up on Enter or, in the second constructor, from order details
 * grouped by goods code. Both paths add to m_lines and call Rebind, and only the count column is
 * editable. DoEnter prints every line with a positive count and calls the base DoEnter only when
 * all of them print.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Printer;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// Prints goods labels (UCMore "打印标签" / hot action 06 with no goods; FrmMain.Toolbar with the cart's
    /// lines): a goods code is typed or taken from the lines, each with a label count; 打印 sends the
    /// labels through Common.GetLabelPrintItem and the label printer (Common.CurrentLabelPrinter).
    /// </summary>
    public class FrmPrintLabel : FrmWithOKCancel1
    {
        private readonly TextBox txtCode = new TextBox { Dock = DockStyle.Top, Font = new Font("微软雅黑", 14F) };
        private readonly DataGridView dgvLabels = new DataGridView { Dock = DockStyle.Fill };
        /// <summary>
        /// Holds the lines in display order; the grid shows a copy of this list but the same
        /// LabelLine objects, so count edits in the grid land here.
        /// </summary>
        private readonly List<LabelLine> m_lines = new List<LabelLine>();
        private readonly GoodsBll m_goodsBll = new GoodsBll();

        public FrmPrintLabel()
        {
            Title = "打印标签";
            ClientSize = new Size(760, 520);
            string[] heads = { "编码", "名称", "单位", "单价", "张数" };
            string[] props = { "Code", "Name", "Unit", "Price", "Count" };
            for (int i = 0; i < heads.Length; i++)
            {
                // ReadOnly = i < 4 leaves only the fifth column, Count, editable.
                dgvLabels.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = heads[i], DataPropertyName = props[i], ReadOnly = i < 4 });
            }
            dgvLabels.AutoGenerateColumns = false;
            dgvLabels.AllowUserToAddRows = false;
            dgvLabels.RowHeadersVisible = false;
            dgvLabels.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            panel3.Controls.Add(dgvLabels);
            panel3.Controls.Add(txtCode);
            // Bringing the grid to the front makes it dock last, so txtCode keeps the top strip
            // and the grid fills below it.
            dgvLabels.BringToFront();
            txtCode.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Stops the Enter key from going on to the text box as a key press.
                e.SuppressKeyPress = true;
                var r = m_goodsBll.SearchGoods(txtCode.Text.Trim());
                if (r.Code == ResultCode.Success && r.Result != null)
                {
                    // Each hit adds a new line with count 1, even when the code is already listed;
                    // a missing unit price prints as 0.00.
                    m_lines.Add(new LabelLine { Code = r.Result.Code, Name = r.Result.Name, Unit = r.Result.Measurement_unit, Price = (r.Result.Price_unit ?? 0).ToString("0.00"), Count = 1 });
                    Rebind();
                }
                else
                {
                    FrmTips.ShowTipsInfo(this, "没有找到商品：" + txtCode.Text);
                }
                txtCode.Clear();
            };
        }

        public FrmPrintLabel(List<WELVOLIN_Order_Detail> details) : this()
        {
            // One line per goods code, taken from its first detail with count 1 whatever the
            // quantities; details and each first detail's Goods must not be null.
            foreach (var d in details.GroupBy(p => p.GoodsCode))
            {
                var first = d.First();
                m_lines.Add(new LabelLine { Code = first.GoodsCode, Name = first.GoodsName, Unit = string.IsNullOrEmpty(first.Goods.Measurement_unit) ? first.GoodsUnit : first.Goods.Measurement_unit, Price = first.GoodsPrice.ToString("0.00"), Count = 1 });
            }
            Rebind();
        }

        private void Rebind()
        {
            // Clearing DataSource first forces the grid to reload even when the new copy holds the
            // same lines.
            dgvLabels.DataSource = null;
            dgvLabels.DataSource = m_lines.ToList();
        }

        /// <summary>Enter/确定 prints the labels of the list.</summary>
        protected override void DoEnter()
        {
            // Commits a count still being edited so the loop below reads it.
            dgvLabels.EndEdit();
            if (m_lines.Count == 0)
            {
                FrmTips.ShowTipsInfo(this, "请先输入商品编码");
                return;
            }
            foreach (LabelLine line in m_lines.Where(l => l.Count > 0))
            {
                var items = Helpers.Common.GetLabelPrintItem(line.Code, line.Name, "", line.Unit, "", "", line.Price, Helpers.Common.LoginUser == null ? "" : Helpers.Common.LoginUser.UseName);
                // A missing printer or a failed print stops at that line with an error tip;
                // earlier lines have already printed and base.DoEnter is not reached.
                if (Helpers.Common.CurrentLabelPrinter == null || !Helpers.Common.CurrentLabelPrinter.DoPrint(items, line.Count))
                {
                    FrmTips.ShowTipsError(this, "标签打印失败");
                    return;
                }
            }
            base.DoEnter();
        }

        private class LabelLine
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Unit { get; set; }
            public string Price { get; set; }
            public int Count { get; set; }
        }
    }
}
