/*
 * Lets the user pick goods in a grid, send them to this form's barcode scale over the network, or
 * wipe that scale, and also sends goods to every scale in the background. The tick handler loads
 * this scale's download records into weightList and fills the category tree. Check changes in the
 * grid are mirrored into _goodsDic, which the download button copies and hands to DownToScale on a
 * worker thread. DownToScale pushes one entry per good to the scale and saves the prices it sent,
 * which the cell formatting compares with grid prices to colour rows. AutoDownToScale is static
 * and shares a queue and a dealing flag across calls, so one pool worker drains all queued lists.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmDownWeightScale : FrmTemp1
    {
        #region 加载列表数据
        private void timer1_Tick(object sender, EventArgs e)
        {
            tt.Enabled = false;
            // Download records are reloaded before the tree is filled, so weightList is ready when
            // grid rows are formatted.
            ReloadWdightDown();

            var result = categoryBll.Search("");

            if (ExcuteResultMsg.ISSUCCESS(result))
            {
                treeViewEx1.Nodes.Clear();

                foreach (var item in result.Result)
                {
                    // The indexer overwrites on a repeated category ID instead of throwing, so the
                    // last name wins.
                    categoryNameDic[item.CategoryID] = item.CategoryName;

                    // The node Tag carries the raw category ID, while the text adds the ID for
                    // display.
                    treeViewEx1.Nodes.Add(new TreeNode { Text = item.CategoryName + $"（分类编号：{item.CategoryID}）", Tag = item.CategoryID });
                }
                if (treeViewEx1.Nodes.Count > 0)
                {
                    treeViewEx1.SelectedNode = treeViewEx1.Nodes[0];
                }
            }
            else
            {
                FrmTips.ShowTipsError(this, "查询服务器分类数据失败：" + result.ErrorMsg);
                return;
            }
        }
        #endregion

        #region 从服务器查询下发到电子秤的商品
        private void ReloadWdightDown()
        {
            // Only this form's scale records are kept; column 6 formatting searches this list by
            // goods ID.
            weightList = weightScaleDownloadBll.Search("").Result.FindAll(p => p.WeightScaleID == weigthScale.ID);
        }
        #endregion

        #region 检查与选中的对比
        private void CheckGoods(WELVOLIN_Goods entity, bool bln = true)
        {
            if (entity == null)
            {
                // With no entity, every row's check cell is re-read, so _goodsDic ends up matching
                // exactly what the grid shows as checked.
                foreach (DataGridViewRow item in dgvGoods.Rows)
                {
                    var goods = item.DataBoundItem as WELVOLIN_Goods;
                    if (Ext.ToBool(item.Cells[0].Value))
                    {
                        _goodsDic[goods.ID] = goods;
                    }
                    else
                    {
                        _goodsDic.Remove(goods.ID);
                    }
                }
                return;
            }
            // For a single entity, bln true adds or replaces it by ID and false removes it;
            // removing an absent ID does nothing.
            if (bln)
            {
                _goodsDic[entity.ID] = entity;
            }
            else
            {
                _goodsDic.Remove(entity.ID);
            }
        }

        #endregion

        #region 下发商品
        /// <summary>
        /// Queues the goods and, when auto download is on, sends them in the background to every
        /// networked scale that already holds each goods (or all goods for a scale with none yet).
        /// </summary>
        public static void AutoDownToScale(List<WELVOLIN_Goods> lstGoods, Form frm = null)
        {
            if (lstGoods == null) return;
            // The list is enqueued before the setting check, so a list queued while auto download
            // is off stays queued and is sent by the next worker that runs.
            drawGoodsPageQuence.Enqueue(lstGoods);

            if (lstGoods.Count > 0 &&
                 Ext.ToBool(SystemParas.Instance.Operation_AutoDownScale))
            {
                // Only one worker drains the queue; dealing is set under the lock and
                // cleared by the worker when the queue is empty.
                lock (drawGoodsPageQuence)
                {
                    if (!dealing)
                    {
                        dealing = true;
                        System.Threading.ThreadPool.QueueUserWorkItem(o =>
                        {
                            try
                            {
                                // Scales are read once per worker run, but download records are
                                // re-read for each batch, so records saved by one batch shape the
                                // filtering of the next.
                                var scales = new BaseBll<WELVOLIN_WeightScale>().Search("").Result ?? new List<WELVOLIN_WeightScale>();
                                var downBll = new WeightScaleDownloadBll();
                                while (drawGoodsPageQuence.Count > 0)
                                {
                                    var lst = drawGoodsPageQuence.Dequeue();
                                    var downed = downBll.Search("").Result ?? new List<WELVOLIN_WeightScaleDownload>();
                                    foreach (var scale in scales)
                                    {
                                        var mine = downed.FindAll(d => d.WeightScaleID == scale.ID);
                                        // Example: a scale with records for goods A only, given
                                        // list [A, B], receives only A; a scale with no records
                                        // receives both.
                                        var goods = mine.Count == 0 ? lst : lst.FindAll(g => mine.Exists(d => d.GoodsID == g.ID));
                                        DownToScale(scale, goods);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogFactory.FileLoger.WriteError("FrmDownWeightScale.AutoDownToScale", ex);
                            }
                            finally
                            {
                                // Cleared in finally so a failed run still lets the next call
                                // start a new worker.
                                dealing = false;
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Sends the goods to one networked scale (brand, IP and port of its row) and records what
        /// was sent; true when the scale took them.
        /// </summary>
        private static bool DownToScale(WELVOLIN_WeightScale scale, List<WELVOLIN_Goods> lstGoods)
        {
            // An empty list returns false without contacting the scale, so AutoDownToScale simply
            // skips scales that hold none of the batch.
            if (lstGoods.Count <= 0) return false;
            // Enum.Parse throws when the stored brand text matches no member; in the background
            // path the catch logs it and the drain loop stops.
            var brand = (BarCodeWeightScaleBrand)Enum.Parse(typeof(BarCodeWeightScaleBrand), scale.WeightScaleBrand);
            var weightScale = BarCodeWeightScaleFactory.CreateWeightScale(brand);
            var flows = new Dictionary<string, int>();
            var resFlow = new BaseBll<WELVOLIN_GoodsFlow>().Search("");
            // Maps goods ID to its flow number; a repeated goods ID keeps the last flow read.
            if (resFlow.Result != null) resFlow.Result.ForEach(f => flows[f.GoodsID] = f.GoodsFlow);
            // Example: a setting containing "7" gives type 7, while null or any text without "7"
            // gives type 2.
            int barcodeType = (SystemParas.Instance.BalanceCodeType ?? "").Contains("7") ? 7 : 2;
            var lstSource = new List<DownSourceEntity>();
            var lstIds = new Dictionary<string, decimal>();
            foreach (var item in lstGoods)
            {
                lstSource.Add(new DownSourceEntity()
                {
                    ID = Ext.ToInt(item.Code),
                    ItemCode = item.Code,
                    DepartmentID = scale.DepartmentID ?? "",
                    Name1 = item.Name,
                    Price = (float)(item.Price_unit ?? 0),
                    Unit = 0,
                    BarcodeType1 = barcodeType,
                    Flow = flows.ContainsKey(item.ID) ? flows[item.ID] : Ext.ToInt(item.Code)
                });
                // Keyed by goods ID, so a good listed twice is saved once with its last price,
                // although both entries are sent.
                lstIds[item.ID] = item.Price_unit ?? 0;
            }
            if (!weightScale.DownSource(lstSource, scale.WeightScaleIP, scale.WeightScalePort)) return false;
            // Records are saved only after the scale accepts the data, so the stored prices
            // reflect what the scale actually holds.
            new WeightScaleDownloadBll().SaveDownLoad(scale.ID, lstIds);
            return true;
        }
        #endregion

        #region btnDown
        private void btnDown_BtnClick(object sender, EventArgs e)
        {
            if (_goodsDic.Count <= 0)
            {
                FrmTips.ShowTipsInfo(this, "暂时没有被选中的商品可下发");
                return;
            }
            // Copied into a new list so the worker sends a snapshot that later check changes
            // cannot alter.
            var lstGoods = new List<WELVOLIN_Goods>(_goodsDic.Values);
            ControlHelper.ThreadRunExt(this, () =>
            {
                bool blnOK = DownToScale(weigthScale, lstGoods);
                // Results are applied on the UI thread; reloading weightList first lets the
                // refresh show the new scale prices.
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    ReloadWdightDown();
                    // The label shows the outcome, the count sent, and the time in MM-dd HH:mm:ss
                    // form.
                    lblLoadedCount.Text = $"{(blnOK ? "已成功下发" : "下发失败")}{lstGoods.Count}个, {DateTime.Now.ToString("MM-dd HH:mm:ss")}";
                    if (blnOK) FrmTips.ShowTipsSuccess(this, lstGoods.Count + "个商品下发成功");
                    else FrmTips.ShowTipsError(this, "电子秤无反馈数据");
                    dgvGoods.Refresh();
                });
            }, null, this, true);
        }
        #endregion

        #region 设置电子秤内的商品与所选商品对比后的单元格色调
        /// <summary>
        /// Column 0 paints checked goods blue. Column 6 shows the price held on the scale and fills
        /// column 7 with its last download date.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with row index -1 and have no data row.
            if (e.RowIndex < 0) return;
            var row = dgvGoods.Rows[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                var goods = row.DataBoundItem as WELVOLIN_Goods;
                if (goods != null && _goodsDic.ContainsKey(goods.ID))
                {
                    // Forces the check shown from _goodsDic, so a row bound again from the data
                    // source still appears checked.
                    e.Value = true;
                    row.DefaultCellStyle.BackColor = Color.FromArgb(232, 238, 247);
                    row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 238, 247);
                }
            }
            else if (e.ColumnIndex == 6)
            {
                var goods = row.DataBoundItem as WELVOLIN_Goods;
                var downed = goods == null ? null : weightList.Find((c) => { return c.GoodsID == goods.ID; });
                if (downed != null)
                {
                    e.Value = downed.ScalePrice;
                    // Column 7 is filled only while column 6 is being formatted, and its Tag keeps
                    // the scale price for the comparison below.
                    row.Cells[7].Value = downed.GoodsLastModifyTime;
                    row.Cells[7].Tag = downed.ScalePrice;
                }
                // Checked rows keep the blue set by column 0 and skip the mismatch colouring.
                if (Ext.ToBool(row.Cells[0].Value))
                {
                    return;
                }
                // Pink when the scale's price differs from column 5, or when column 4's price
                // differs from the value stored in column 7's Tag; white when both match.
                if (Convert.ToString(e.Value) != Convert.ToString(row.Cells[5].Value)
                    || Ext.ToDecimal(row.Cells[4].Value) != Ext.ToDecimal(row.Cells[7].Tag))
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255, 247, 245);
                    row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 247, 245);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.White;
                    row.DefaultCellStyle.SelectionBackColor = Color.White;
                }
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// Wipes every good in this scale's memory once the user confirms; this cannot be
        /// undone.
        /// </summary>
        private void btnDelete_BtnClick(object sender, EventArgs e)
        {
            if (FrmDialog.ShowDialog(this, "你确定清除电子秤代码库里所有商品吗，一但选定将不可恢复！ ") != DialogResult.OK)
            {
                return;
            }
            ControlHelper.ThreadRunExt(this, () =>
            {
                var weightScale = BarCodeWeightScaleFactory.CreateWeightScale((BarCodeWeightScaleBrand)Enum.Parse(typeof(BarCodeWeightScaleBrand), weigthScale.WeightScaleBrand));
                // Local download records are cleared only when the scale confirms the wipe, so a
                // failed clear keeps them.
                if (weightScale.ClearSource(weigthScale.WeightScaleIP, weigthScale.WeightScalePort))
                {
                    weightScaleDownloadBll.ClearDownLoad(weigthScale.ID);
                }
            }, null, this, true);
        }
        #endregion
    }
}
