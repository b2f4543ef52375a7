/*
 * Lists goods for browsing. When the window loads it reads every good from GoodsBll once, keeps
 * the ones not deleted, and sorts them by code. Each change in the search box then filters that
 * in-memory list again and binds the result to the read-only grid. The list is not reloaded while
 * the window is open, so later changes to goods appear only when it is opened again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The goods list (UCMore "商品列表", hot action 02): the local goods (GoodsBll), filtered by
    /// code, name or name code as the cashier types.
    /// </summary>
    public class FrmGoodsList : FrmWithTitle
    {
        private readonly TextBox txtSearch = new TextBox { Dock = DockStyle.Top, Font = new Font("微软雅黑", 14F) };
        private readonly DataGridView dgvGoods = new DataGridView { Dock = DockStyle.Fill };
        private List<WELVOLIN_Goods> m_goods = new List<WELVOLIN_Goods>();

        public FrmGoodsList()
        {
            Title = "商品列表";
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            string[] heads = { "编码", "名称", "单位", "单价", "库存" };
            // Matched to heads by index; each entry becomes the column's DataPropertyName, which
            // must name a property of WELVOLIN_Goods.
            string[] props = { "Code", "Name", "Measurement_unit", "Price_unit", "Stock" };
            for (int i = 0; i < heads.Length; i++)
            {
                dgvGoods.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = heads[i], DataPropertyName = props[i] });
            }
            dgvGoods.AutoGenerateColumns = false;
            dgvGoods.ReadOnly = true;
            dgvGoods.AllowUserToAddRows = false;
            dgvGoods.RowHeadersVisible = false;
            dgvGoods.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvGoods.BackgroundColor = Color.White;
            Controls.Add(dgvGoods);
            Controls.Add(txtSearch);
            // The search box is added last and docks first at the top; bringing the grid to the
            // front makes it dock last, so it fills the space below the box.
            dgvGoods.BringToFront();
            txtSearch.TextChanged += (s, e) => Bind();
            Load += (s, e) =>
            {
                var r = new GoodsBll().Search("", null, null);
                // If the search fails or returns null, m_goods stays empty and the grid shows
                // nothing, without any message.
                if (r.Code == ResultCode.Success && r.Result != null)
                {
                    m_goods = r.Result.Where(g => g.IsDelete == 0).OrderBy(g => g.Code).ToList();
                }
                Bind();
                ActiveControl = txtSearch;
            };
        }

        private void Bind()
        {
            string key = txtSearch.Text.Trim();
            // An empty key shows every good. Code and name match case-sensitively, while the name
            // code is upper-cased on both sides, so "pg" finds "PGZ"; null fields count as "". A
            // new list is bound each time.
            dgvGoods.DataSource = m_goods.Where(g => key.Length == 0 || (g.Code ?? "").Contains(key) || (g.Name ?? "").Contains(key) || (g.NameCode ?? "").ToUpper().Contains(key.ToUpper())).ToList();
        }
    }
}
