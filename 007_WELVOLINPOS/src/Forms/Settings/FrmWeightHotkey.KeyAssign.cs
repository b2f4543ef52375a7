/*
 * Lets the user pick goods from a category tree, place them on the key labels of a table layout,
 * send those keys to a barcode weight scale and save them. Selecting a tree node filters the goods
 * grid. Clicking a grid row shows the goods on lblFee. The send button collects every label in
 * tlpPackage that holds goods, sends the keys on a background thread and then reloads on the UI
 * thread. The same labels can be drawn into a bitmap and saved as a file, and each label's key
 * number comes from the characters after the third of its name.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using WELVOLIN.Utils;
using WELVOLIN.Models;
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
                str = string.Format(" and (li.ligtyid in(select t.ligtyid from welvolin_class t start with t.ligtyid={0} connect by prior t.ligtyid=t.ligtyparid) )", strs[strs.Length - 1]);
            }
            // Both checks guard the filter below, which reads the node's Tag.
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            // Goods of the selected category (the node's Tag is its category ID).
            var model = goodbll.Search("");
            // All goods are fetched with an empty search and filtered in memory. A null result
            // leaves the grid as it was.
            if (model.Result != null)
            {
                dgvGoodsFlow.DataSource = model.Result.FindAll(g => g.Category_Id == e.Node.Tag.ToString());
            }
        }

        /// <summary>
        /// Shows the goods as three lines (name, code, price per kg) and keeps the goods in Tag.
        /// Sending and drawing read only Tag, so a null goods clears Tag but leaves the old text.
        /// </summary>
        private void SetGoods(Label lbl, WELVOLIN_Goods goods)
        {
            if (lbl == null)
            {
                return;
            }
            if (goods == null)
            {
                lbl.Tag = null;
                return;
            }
            lbl.Text = string.Format("{0}\n{1}\n{2}元/kg",goods.Name,goods.Code, goods.Price_unit);
            lbl.Tag=goods;
        }

        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives row index -1, which has no bound goods.
            if (e.RowIndex < 0)
            {
                return;
            }
            WELVOLIN_Goods goods = dgvGoodsFlow.Rows[e.RowIndex].DataBoundItem as WELVOLIN_Goods;
            if (goods != null)
            {
                SetGoods(lblFee, goods);
            }
        }

        private void btnDown_BtnClick(object sender, EventArgs e)
        {
            // Key number (from the label's name "lblN") to the PLU number of its goods on the scale,
            // and to the goods code for the saved rows.
            var lst = new Dictionary<int, string>();
            var lstCodes = new Dictionary<int, string>();
            foreach (Label l in tlpPackage.Controls)
            {
                var goods = l.Tag as WELVOLIN_Goods;
                if (goods != null)
                {
                    // Label "lbl12" gives "12", so key 12. A name whose rest is not a number
                    // throws here.
                    int key = Convert.ToInt32(l.Name.Substring(3));
                    // The PLU number comes from dicGoodsFlow when it holds the goods ID. Otherwise
                    // the goods code is turned into an integer.
                    lst[key] = (dicGoodsFlow.ContainsKey(goods.ID) ? dicGoodsFlow[goods.ID] : goods.Code.ToInt()).ToString();
                    lstCodes[key] = goods.Code;
                }
            }
            // Enum.Parse throws when the stored brand name matches no BarCodeWeightScaleBrand
            // member.
            var weightScale = BarCodeWeightScaleFactory.CreateWeightScale((BarCodeWeightScaleBrand)Enum.Parse(typeof(BarCodeWeightScaleBrand), srcWeightScale.WeightScaleBrand));
            ControlHelper.ThreadRunExt(this, () =>
            {
                // The && short-circuits, so keys are saved only after the scale accepts them.
                bool blnOK = weightScale.SetHotkey(lst, srcWeightScale.WeightScaleIP, srcWeightScale.WeightScalePort)
                    && weightScaleHotKeyBll.SaveHotKey(srcWeightScale.ID, lstCodes).Code == ResultCode.Success;
                // The reload and tips touch controls, so they are marshalled back to the UI
                // thread.
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    LoadHotKeys();
                    if (blnOK) FrmTips.ShowTipsSuccess(this, "热键下发成功");
                    else FrmTips.ShowTipsError(this, "热键下发失败");
                });
            }, null, this, true, null, 200);
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only column 0 is checked, so each row is tested once per pass instead of once per
            // cell.
            if (e.ColumnIndex != 0)
            {
                return;
            }
            var areaList = lstWeightScaleHotKey;
            // A row turns green, in normal and selected state, when its goods code is already
            // saved as a hotkey for this scale.
            if (areaList.Any(r => r.GoodsCode == (dgvGoodsFlow.Rows[e.RowIndex].DataBoundItem as WELVOLIN_Goods).Code))
            {
                dgvGoodsFlow.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(197, 224, 179);
                dgvGoodsFlow.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.FromArgb(197, 224, 179);
            }
        }

        private void btnSave_BtnClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // A new dialog starts with an empty file name, so the scale's name becomes the
            // default.
            if (string.IsNullOrEmpty(saveFileDialog.FileName))
            {
                saveFileDialog.FileName = srcWeightScale.WeightScaleName;
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                LogFactory.DBLoger.Write("保存图片", "秤键设置", Helpers.Common.LoginUser?.UseName);
                var bitMap = CreateImage();
                bitMap.Save(saveFileDialog.FileName);
                bitMap.Dispose();
            }
        }

        private void btnPrint_BtnClick(object sender, EventArgs e)
        {
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                LogFactory.DBLoger.Write("打印图片", "秤键设置", Helpers.Common.LoginUser?.UseName);
                // Landscape is set before each print so a wide key grid fits the page.
                printDocument1.DefaultPageSettings.Landscape = true;
                printDocument1.Print();
            }
        }

        private Bitmap CreateImage()
        {
            string[] sizes = { tlpPackage.ColumnCount.ToString(), tlpPackage.RowCount.ToString() };
            // The screen context is used only to read its DPI and is disposed before drawing.
            var g = Graphics.FromHwnd(this.Handle);
            // Each cell is 10 mm. At 96 DPI with 4 columns: 96 / 25.4 * 40 ≈ 151 px, plus 10 gives
            // 161.
            int width = (int)MillimetersToPixelsWidth(g, Convert.ToDouble(sizes[0]) * 10);
            int height = (int)MillimetersToPixelsWidth(g, Convert.ToDouble(sizes[1]) * 10);
            // Adds 5 px of margin on each side. The border and grid lines start at 5.
            width += 10;
            height += 10;
            int i = Convert.ToInt32(sizes[1]), j = Convert.ToInt32(sizes[0]);
            // Cell size leaves out the margin. For example, 151 px over 4 columns gives a cell
            // 37.75 px wide.
            float x = (width - 10) / (float)j, y = (height - 10) / (float)i;
            g.Dispose();
            var bit = new Bitmap(width, height);
            g = Graphics.FromImage(bit);
            Font fnt = lblTitle.Font;
            var brs = new SolidBrush(lblTitle.ForeColor);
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
            foreach (Label l in tlpPackage.Controls)
            {
                if (l.Tag is WELVOLIN_Goods)
                {
                    id = Convert.ToInt32(l.Name.Substring(3));
                    // Key numbers start at 1 and run row by row. Key 6 with 4 columns gives row
                    // (6-1)/4 = 1 and column (6-1)%4 = 1, both counted from zero.
                    int areas = (id - 1) / j;
                    int areasveys = (id - 1) % j;
                    Rectangle rect = new Rectangle(new Point((int)(5 + areasveys * x), (int)(5 + areas * y)), new Size((int)x, (int)y));
                    g.DrawString((l.Tag as WELVOLIN_Goods).Name, fnt, brs, rect, format);
                }
            }
            g.Dispose();
            return bit;
        }

        private double MillimetersToPixelsWidth(Graphics g, double length)
        {
            // There are 25.4 mm per inch, so dots per inch / 25.4 gives pixels per millimetre.
            return g.DpiX / 25.4 * length;
        }
    }
}
