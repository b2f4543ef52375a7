using WELVOLIN.Activation;
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Extension;
using WELVOLIN.Controls.Forms;
using WELVOLIN.DBUpdater;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmWeightHotkey : FrmTemp1
    {
        private void treeViewEx1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string[] strs = null;
            string str = null;
            if (e.Node != null)
            {
                strs = e.Node.FullPath.ToString().Split('/');
            }

            if (strs != null)
            {
                // The last path segment of the selected node is taken as a category id, and the
                // hierarchical query pulls in that category and all its descendants.
                str = string.Format(" and (li.ligtyid in(select t.ligtyid from welvolin_class t start with t.ligtyid={0} connect by prior t.ligtyid=t.ligtyparid) )", strs[strs.Length - 1]);
            }
            // With no node selected str stays null and the filter falls back to all goods of this
            // scale's product type.
            var model = bll_Goods.Search(" where g.gdsid =g.gdsgives " + str + " and ProductType=" + weightScale.ProductType + "and ShowType=1 ");
            if (model.Result != null)
            {
                dataGridView2.DataSource = model.Result;
            }
        }

        private void SetGoods(Label lbl, WELVOLIN_Goods goods)
        {
            if (lbl == null)
            {
                return;
            }
            if (goods == null)
            {
                // A null goods clears only the Tag; the label's text is left as it was.
                lbl.Tag = null;
                return;
            }
            lbl.Text = string.Format("{0}\n{1}\n{2}元/kg",goods.ShortName,goods.GdsCode, goods.PriceSell);
            lbl.Tag=goods;
        }

        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            WELVOLIN_Goods goods = dataGridView2.Rows[e.RowIndex].DataBoundItem as WELVOLIN_Goods;
            if (goods != null)
            {
                SetGoods(lSelected, goods);
            }
        }

        private void btnDown_BtnClick(object sender, EventArgs e)
        {
            string[] args = weightScale.KeySetting.Split('*');
            // KeySetting must hold two integers separated by '*', columns first, else Convert or
            // indexing throws.
            int cols = Convert.ToInt32(args[0]), rows = Convert.ToInt32(args[1]),sid,nid;
            WELVOLIN_Goods goods = null;
            var lst = new Dictionary<int, string>();
            var lst2 = new Dictionary<int, string>();
            foreach (var pl in tableLayoutPanel1.Controls)
            {
                var l = pl as Label;
                if (l.Tag is WELVOLIN_Goods)
                {
                    // The slot number comes from the Tag's ToString, so every goods object placed
                    // on a key must format as its integer slot or Convert.ToInt32 throws.
                    sid = Convert.ToInt32(l.Tag.ToString());
                    if (weightScale.ID == "6") //组合称
                    {
                        goods = l.Tag as WELVOLIN_Goods;
                        // Goods whose code is not in dictionary go to lst2 keyed by slot; the rest
                        // go to lst with the mapped value.
                        if (!dictionary.ContainsKey((goods as WELVOLIN_Goods).GdsCode)) //第二个系统上下架的商品
                        {
                            lst2[Convert.ToInt32(l.Tag.ToString())] = (l.Tag as WELVOLIN_Goods).GdsCode;
                        }
                        else
                        {
                            lst[Convert.ToInt32(l.Tag.ToString())] = dictionary[(goods as WELVOLIN_Goods).GdsCode].ToString();
                        }
                    }
                    else if (weightScale.ID == "5") //智能称
                    {
                        // For this scale the key number is rebuilt as slot, row and column, the
                        // last two zero-padded to two digits; with 4 columns, slot 6 gives row 2,
                        // column 2 and key 60202.
                        rows = (sid - 1) / cols + 1;
                        nid = (sid - 1) % cols + 1;
                        // Row and column take two digits each, so a slot whose digits plus four
                        // exceed int range makes Convert.ToInt32 throw.
                        sid = Convert.ToInt32(sid.ToString()+rows.ToString("D2")+nid.ToString("D2"));
                        lst[sid] = (l.Tag as WELVOLIN_Goods).GdsCode;
                    }
                    else
                    {
                        lst[Convert.ToInt32(l.Tag.ToString())] = (l.Tag as WELVOLIN_Goods).GdsCode;
                    }
                }
            }
            // Enum.Parse requires weightScale.ID to name a BarCodeWeightScaleBrand member, or the
            // send is never started.
            var dataSender = new WeightScaleHelper { lst = lst, lst2 = lst2, weightScale = (Common.WeightScale.BarCodeWeightScale.IBarCodeWeightScale)Common.WeightScale.BarCodeWeightScale.BarCodeWeightScaleFactory.GetWeightScale((Common.WeightScale.BarCodeWeightScaleBrand)Enum.Parse(typeof(Common.WeightScale.BarCodeWeightScaleBrand), weightScale.ID)), qp = this };
            // The send runs off the UI thread so the screen stays responsive while the scale is
            // written.
            ControlHelper.ThreadRunExt(this, dataSender.Send, null, this, true, null, 200);
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex != 0)
            {
                return;
            }
            var areaList = selectedKeys;
            // Rows whose goods code is already on a key are tinted so staff can see what has been
            // placed.
            if (areaList.Any(r => r.GdsCode == (dataGridView2.Rows[e.RowIndex].DataBoundItem as WELVOLIN_Goods).GdsCode))
            {
                dataGridView2.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(197, 224, 179);
                dataGridView2.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.FromArgb(197, 224, 179);
            }
        }

        private void btnSave_BtnClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (string.IsNullOrEmpty(saveFileDialog.FileName))
            {
                // First() throws when selectedKeys is empty.
                saveFileDialog.FileName = selectedKeys.First().Name.ToString();
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                WriteLog("保存图片", "秤键设置", BakEventType.操作);
                var bitMap = CreateImage();
                bitMap.Save(saveFileDialog.FileName);
                bitMap.Dispose();
            }
        }

        private void btnPrint_BtnClick(object sender, EventArgs e)
        {
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                WriteLog("打印图片", "秤键设置", BakEventType.操作);
                // The grid is wider than tall for most layouts, so the page is printed landscape.
                doc.DefaultPageSettings.Landscape = true;
                doc.Print();
            }
        }

        /// <summary>
        /// Renders the key grid as a bitmap for saving or printing; KeySetting is read as
        /// "cols*rows", and each key cell is drawn 10 mm per unit at the screen's horizontal DPI.
        /// </summary>
        private Bitmap CreateImage()
        {
            string[] sizes = weightScale.KeySetting.Split('*');
            var g = Graphics.FromHwnd(this.Handle);
            int width = (int)MillimetersToPixelsWidth(g, Convert.ToDouble(sizes[0]) * 10);
            int height = (int)MillimetersToPixelsWidth(g, Convert.ToDouble(sizes[1]) * 10);
            // Ten pixels are added so a 5-pixel margin surrounds the frame on every side.
            width += 10;
            height += 10;
            int i = Convert.ToInt32(sizes[1]), j = Convert.ToInt32(sizes[0]);
            // x and y are the cell width and height; with 4 columns at 96 DPI the grid is about
            // 1512 px wide, giving x of about 378.
            float x = (width - 10) / (float)j, y = (height - 10) / (float)i;
            g.Dispose();
            var bit = new Bitmap(width, height);
            g = Graphics.FromImage(bit);
            Font fnt = label1.Font;
            var brs = new SolidBrush(label1.ForeColor);
            g.DrawRectangle(new Pen(Color.Black), 5, 5, width - 10, height - 10);
            for (int a = 1; a < j; a++)
            {
                g.DrawLine(new Pen(Color.Black), 5 + a * x, 5, 5 + a * x, height - 5);
            }
            g.DrawRectangle(new Pen(Color.Black), 5, 5, width - 10, height - 10);
            for (int b = 1; b < i; b++)
            {
                g.DrawLine(new Pen(Color.Black), 5, 5 + b * y, width - 5, 5 + b * y);
            }
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            int id;
            foreach (Label l in tableLayoutPanel1.Controls)
            {
                if (l.Tag is WELVOLIN_Goods)
                {
                    id = Convert.ToInt32(l.Tag.ToString());
                    // Slots are 1-based and filled row by row, so slot 6 with 4 columns lands in
                    // row index 1, column index 1.
                    int areas = (id - 1) / j;
                    int areasveys = (id - 1) % j;
                    Rectangle rect = new Rectangle(new Point((int)(5 + areasveys * x), (int)(5 + areas * y)), new Size((int)x, (int)y));
                    g.DrawString((l.Tag as WELVOLIN_Goods).GdsName, fnt, brs, rect, format);
                }
            }
            g.Dispose();
            return bit;
        }

        private double MillimetersToPixelsWidth(Graphics g, double length)
        {
            // 25.4 millimetres per inch converts millimetres to pixels at the given DPI.
            return g.DpiX / 25.4 * length;
        }
    }
}
