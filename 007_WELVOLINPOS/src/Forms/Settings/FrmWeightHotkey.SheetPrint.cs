/*
 * Prints the weight-scale hotkey grid, and resets or auto-fills its cells. The print handler sizes
 * a bordered grid from tlpPackage's column count, row count and HotKeySize. It then writes each
 * goods name into the cell that matches its label's number. The cancel handler reassigns every
 * label from lstWeightScaleHotKey. After the user confirms, the auto handler hands out active
 * goods to the labels in control order.
 */
using WELVOLIN.Bll;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Collections.Generic;
using WELVOLIN.Utils;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmWeightHotkey : WELVOLIN.Controls.Forms.FrmTemp1
    {
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            g.PageScale = 1f;
            g.PageUnit = GraphicsUnit.Pixel;

            string[] a = { tlpPackage.ColumnCount.ToString(), tlpPackage.RowCount.ToString() };
            // Each side is its count times HotKeySize (at least 2) divided by ten. For example, 4
            // columns at size 5 give 2.0, which is multiplied by 10 below to get 20 mm.
            string[] b = { (tlpPackage.ColumnCount * Math.Max(srcWeightScale.HotKeySize.ToInt(), 2) / 10.0).ToString(), (tlpPackage.RowCount * Math.Max(srcWeightScale.HotKeySize.ToInt(), 2) / 10.0).ToString() };

            int width = (int)MillimetersToPixelsWidth(g, double.Parse(b[0]) * 10);
            int height = (int)MillimetersToPixelsWidth(g, double.Parse(b[1]) * 10);

            // The extra 10 pixels leave a 5-pixel margin on each side, because every line is drawn
            // between 5 and width-5 or height-5.
            width += 10;
            height += 10;

            // rows receives the column count and columns receives the row count, so rw is a
            // column's width and rh is a row's height.
            int rows = int.Parse(a[0]), columns = int.Parse(a[1]);

            float rw = (float)(width - 10) / (float)rows,
                rh = (float)(height - 10) / (float)columns;

            g.DrawLine(Pens.Black, new Point(5, 5), new Point(5, height - 5));
            g.DrawLine(Pens.Black, new Point(5, 5), new Point(width - 5, 5));
            g.DrawLine(Pens.Black, new Point(width - 5, 5), new Point(width - 5, height - 5));
            g.DrawLine(Pens.Black, new Point(5, height - 5), new Point(width - 5, height - 5));

            //竖线
            for (int i = 1; i < rows; i++)
            {
                g.DrawLine(Pens.Black, new PointF(5 + i * rw, 5), new PointF(5 + i * rw, height - 5));
            }

            //横线
            for (int i = 1; i < columns; i++)
            {
                g.DrawLine(Pens.Black, new PointF(5, 5 + i * rh), new PointF(width - 5, 5 + i * rh));
            }

            Font font = lblTitle.Font;
            Brush brush = Brushes.Black;
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            //数据
            foreach (Label lbl in tlpPackage.Controls)
            {
                // Only labels holding goods get text, so empty cells stay blank on the sheet.
                if (lbl.Tag is WELVOLIN_Goods)
                {
                    // Labels are named lbl plus a 1-based index. For example, lbl7 with rows = 4
                    // gives col 1 and row 2, so cells fill left to right, then downward.
                    int pos = int.Parse(lbl.Name.Substring(3));
                    int col = (pos - 1) / rows;
                    int row = (pos - 1) % rows;

                    Rectangle rect = new Rectangle(new Point((int)(5 + row * rw), (int)(5 + col * rh)), new Size((int)rw, (int)rh));
                    g.DrawString((lbl.Tag as WELVOLIN_Goods).Name, font, brush, rect, stringFormat);
                }
            }
        }

        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            foreach (Label lbl in tlpPackage.Controls)
            {
                var key = lstWeightScaleHotKey.Find(p => "lbl" + p.HotKeyIndex == lbl.Name);
                if (key != null)
                {
                    // A null Result falls back to an empty list, so Find yields null and the label
                    // gets no goods, the same as when no hotkey matches.
                    SetGoods(lbl, (goodbll.Search("IsDelete=0").Result ?? new List<WELVOLIN_Goods>()).Find(g => g.Code == key.GoodsCode));
                }
                else
                {
                    SetGoods(lbl, null);
                }
            }
        }

        private void btnAuto_BtnClick(object sender, EventArgs e)
        {
            var ret = WELVOLIN.Controls.Forms.FrmDialog.ShowDialog(this, "快捷分区分区后，收银台将不会进行交叉显示商品,是否继续?", "系统提示", true, true, false, true);
            if (ret == DialogResult.OK)
            {
                var goods = goodbll.Search("IsDelete=0", null);
                // Nothing changes if the user declines or the search does not succeed.
                if (goods.ResultCode == Utils.ResultCode.Successful)
                {
                    int index = 0;
                    foreach (Label lbl in tlpPackage.Controls)
                    {
                        // Goods go to labels in control order, and any labels beyond the goods
                        // count are set to null.
                        if (index < goods.Result.Count)
                        {
                            SetGoods(lbl, goods.Result[index]);
                        }
                        else
                        {
                            SetGoods(lbl, null);
                        }
                        index++;
                    }
                }
            }
        }


        /// <summary>
        /// Designer components are released only when disposing is true, that is, when called from
        /// Dispose rather than a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
