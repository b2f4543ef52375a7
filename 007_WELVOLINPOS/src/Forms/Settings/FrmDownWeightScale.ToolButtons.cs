/*
 * Toolbar handlers for a form that shows goods in dgvGoods: they mark rows, send every goods item,
 * export or print the grid, and release the form's components. Marked rows get 1 in column 0 and a
 * highlight colour before CheckGoods runs. The send-all button fills the shared _goodsDic and then
 * calls the same handler as the single download button. Export and print both pass their work to
 * ControlHelper.ThreadRunExt with this form.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmDownWeightScale : FrmTemp1
    {
        private void btnTimeOut_BtnClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dgvGoods.Rows)
            {
                // A row is marked when either pair of columns matches as integers;
                // Ext.ToInt turns both sides of each pair into numbers before comparing.
                if (Ext.ToInt(dr.Cells[6].Value) == Ext.ToInt(dr.Cells[5].Value)
                    || Ext.ToInt(dr.Cells[4].Value) == Ext.ToInt(dr.Cells[7].Value))
                {
                    // Background and selection colours are set to the same value so a marked row
                    // keeps its highlight when it is selected.
                    dr.Cells[0].Value = 1;
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(232, 238, 247);
                    dr.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 238, 247);
                }
            }

            // Runs once, after the loop, so it sees every row marked in this pass.
            CheckGoods(null, true);
        }
       
        /// <summary>
        /// Loads every goods row into _goodsDic keyed by ID, then reuses the download handler so one
        /// path does the sending.
        /// </summary>
        private void btnDownAll_BtnClick(object sender, EventArgs e)
        {
            var result = goodsBll.Search("", null, null);
            if (result.ResultCode == ResultCode.Success)
            {
                foreach (var item in result.Result)
                {
                    // Assigning by indexer replaces an entry with the same ID instead of throwing,
                    // as Add would.
                    _goodsDic[item.ID] = item;
                }

                // Runs only when the search succeeds, passing null for both sender and event args.
                btnDown_BtnClick(null, null);
            }
        }

        private void btnExport_BtnClick(object sender, EventArgs e)
        {
            var file = new SaveFileDialog();
            // The yyyyMMddHHmmss stamp is 14 digits to the second, so exports made in different
            // seconds get distinct names.
            file.FileName = "没有同步到电子称的商品" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";

            ControlHelper.ThreadRunExt(this, () => { FileTool.ExportGoodsXml(dgvGoods, file.FileName); }, null, this);

        }

        private void btnPrint_BtnClick(object sender, EventArgs e)
        {
            ControlHelper.ThreadRunExt(this, () => { DataGridViewPrintTool.PrintDataGridView(dgvGoods); }, null, this);
        }


        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on the disposing path. The base class is disposed in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
