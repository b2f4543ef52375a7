/*
 * Fills the order detail area of the order list form. Clicking a list item loads the order and
 * appends the detail and payment lines of every order whose ReturnSourceOrder points to it, then
 * binds the goods and payment grids. The result is stored in _currModel, which the reprint and
 * return-goods buttons read. After a return completes, the click handler runs again to reload the
 * order. Two timers keep keyboard focus on the search box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmOrderList : FrmTemp1
    {
        #region 方法

        private void ucOrderList1_ItemClick(object sender, EventArgs e)
        {
            // The sender must be a UCOrderListItem whose DataSource.Source holds a WELVOLIN_Order,
            // or these casts throw.
            var item = (UCOrderListItem)sender;
            label3.Text = "订单号:" + item.DataSource.Title;
            var model = (WELVOLIN_Order)item.DataSource.Source;
            WELVOLIN_Order order = null;
            if (string.IsNullOrWhiteSpace(model.OrderID) == false)
            {
                // Reloads the order by its OrderID instead of using the list's copy, and keeps
                // only the first match.
                var r = OrderBLL.SearchOrder(CustomFilter.Equal<WELVOLIN_Order>(w => w.OrderID, model.OrderID));
                if (r.ResultCode == ResultCode.Success)
                {
                    order = r.Result.FirstOrDefault();
                    if (order != null)
                    {
                        // Return orders are merged into the same lists, so both grids show the
                        // original lines and the returned lines together.
                        var r1 = OrderBLL.SearchOrder(CustomFilter.Equal<WELVOLIN_Order>(w => w.ReturnSourceOrder, model.OrderID));
                        if (r1.ResultCode == ResultCode.Success)
                        {
                            foreach (var i in r1.Result)
                            {
                                order.LstDetails.AddRange(i.LstDetails);
                                order.LstPays.AddRange(i.LstPays);
                            }
                        }
                    }
                }
            }
            else
            {
                order = model;
                var r1 = OrderBLL.SearchOrder(CustomFilter.Equal<WELVOLIN_Order>(w => w.ReturnSourceOrder, model.OrderID));
                if (order != null && r1.ResultCode == ResultCode.Success)
                {
                    foreach (var n in r1.Result)
                    {
                        order.LstDetails.AddRange(n.LstDetails);
                        order.LstPays.AddRange(n.LstPays);
                    }
                }
            }

            // When no order is found, only _currModel is cleared, so the grids keep showing the
            // previous order while the print and return handlers see nothing selected.
            if (order == null)
            {
                _currModel = null;
                return;
            }

            // LINQ OrderBy is a stable sort, so the second OrderBy makes ItemSort the main key and
            // GoodsName only orders lines with the same ItemSort.
            order.LstDetails=order.LstDetails.OrderBy(m=>m.GoodsName).OrderBy(m=>m.ItemSort).ToList();
            _listOrders = order.LstDetails;
            dgvGoods.DataSource = order.LstDetails;
            dgvList.DataSource = order.LstPays;
            _currModel = order;
            // SaleNum is summed over the original and merged return lines, so returns stay enabled
            // only while the total is above zero.
            btnReturnGoods.BtnEnabled = _currModel.LstDetails.Sum(m => m.SaleNum) > 0;
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // In column 2, a negative value turns the whole row red.
            if (e.ColumnIndex == 2)
            {
                if (Convert.ToDecimal(e.Value) < 0)
                {
                    dgvGoods.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(255, 77, 59);
                    dgvGoods.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.FromArgb(255, 77, 59);
                }
                else
                {
                    dgvGoods.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
            }
            else if (e.ColumnIndex == 4)
            {
                var n = (WELVOLIN_Order_Detail)dgvGoods.Rows[e.RowIndex].DataBoundItem;
                // A null or zero GoodsMoney falls back to price times quantity, e.g. 2.5 × 4 shows
                // "10".
                decimal amount = (n.GoodsMoney ?? 0) == 0 ? n.ActualPrice * n.SaleNum : (n.GoodsMoney ?? 0);
                e.Value = amount.ToString("#0");
            }

            if (e.ColumnIndex ==3)
            {
                e.Value = Convert.ToDecimal(e.Value).ToString("#0");
                return;
            }
            if (e.ColumnIndex != 2) return;

            // When the first cell's text is five characters long, column 2 keeps one decimal
            // place, so 0.8 shows "0.8" instead of "1".
            if (dgvGoods.Rows[e.RowIndex].Cells[0].Value.ToString().Length == 5)
            {
                e.Value = Convert.ToDecimal(e.Value).ToString("f1");
                return;
            }

            e.Value = Convert.ToDecimal(e.Value).ToString("#0");
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                e.Value = Convert.ToDecimal(e.Value).ToString("#0");
                return;
            }
            if (e.ColumnIndex != 3) return;

            // For this one goods name, column 3 shows column 1 as it is, and column 2 is
            // overwritten with "0" while the cell is being formatted.
            if (dgvList.Rows[e.RowIndex].Cells[0].Value.ToString()== "黑猪瘦肉(散称)")
            {
                e.Value = Convert.ToDecimal(dgvList.Rows[e.RowIndex].Cells[1].Value);
                dgvList.Rows[e.RowIndex].Cells[2].Value = "0";
                return;
            }

            // Column 3 is column 1 minus column 2, e.g. 100 and 30 show "70".
            e.Value = (Convert.ToDecimal(dgvList.Rows[e.RowIndex].Cells[1].Value) -
                       Convert.ToDecimal(dgvList.Rows[e.RowIndex].Cells[2].Value)).ToString("#0");
        }

        private void btnPrint_BtnClick(object sender, EventArgs e)
        {
            if (_currModel == null) return;

            // The reprint is logged with the order ID and the logged-in user before printing.
            WELVOLIN.Common.Loger.LogFactory.DBLoger.Write("重新打印小票：" + _currModel.OrderID, "销售", Helpers.Common.LoginUser.UseName, null);
            Helpers.Common.PrintOrder(_currModel, "重新打印");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Focus is set to the search control first and then to its inner input box on every
            // tick, so typing always goes to the search field.
            this.ActiveControl = txtSearch;
            this.ActiveControl = txtSearch.txtInput;
        }

        private void FrmOrderList_VisibleChanged(object sender, EventArgs e)
        {
            // The focus timer runs only while the form is visible.
            timer1.Enabled = Visible;
        }

        private void btnReturnGoods_BtnClick(object sender, EventArgs e)
        {
            if (!btnReturnGoods.BtnEnabled || _currModel == null) return;

            FrmReturnGoods frm =null;
            frm = new FrmReturnGoods(_currModel);
            frm.ShowDialog(this);
            if (frm.blnReturned)
            {
                // Running the item click again reloads the order, so the new return lines and the
                // button state are refreshed.
                if (pgrList.SelectedItem != null) ucOrderList1_ItemClick(pgrList.SelectedItem, null);
            }
        }

        private void FrmOrderList_Shown(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // The tick handler only sets Enabled to true again, so this timer keeps ticking every
            // millisecond and does nothing else.
            timer.Tick += (s, e1) => {
                timer.Enabled = true;
            };
            timer.Interval = 1;
            timer.Enabled = true;
        }


        #endregion

    }
}
