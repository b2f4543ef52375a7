using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms.Main;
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
        /// <summary>
        /// The timer fires once: it disables itself first so the load below runs a single time
        /// after the form opens, not on every interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            ReloadWdightDown();

            var result = goodsCategoryBll.Search("and software_id='1436287b7c5f-91bb-c250-11b9-55854', status=1");

            if (ExcuteResultMsg.ISSUCCESS(result))
            {
                treeView1.Nodes.Clear();

                foreach (var item in result.Result)
                {
                    chkedCategory[item.category_id.ToString()] = item.category_name;

                    treeView1.Nodes.Add(new TreeNode { Text = item.category_name + $"（分类编号：{item.category_id}）", Tag = item.category_id.ToString() });
                }
                if (treeView1.Nodes.Count > 0)
                {
                    treeView1.SelectedNode = treeView1.Nodes[0];
                }
            }
            else
            {
                MsgHelper.ShowError(this, "查询服务器分类数据失败：" + result.Msg);
                return;
            }
        }
        #endregion

        #region 从服务器查询下发到电子秤的商品
        /// <summary>
        /// Only goods still active (status=1) are fetched; a good disabled since its download drops
        /// out of this list, so the grid shows it as never sent to this scale.
        /// </summary>
        private void ReloadWdightDown()
        {
            weightScaleDownloadCurrents = weightScaleDownloadBll.Search(
                $"and mac={weightScaleCurrent.mac.Q()} and item_id in (select goods_id from WELVOLIN_Goods where status=1)").Result;
        }
        #endregion

        #region 检查与选中的对比
        /// <summary>
        /// A null entity means "sync from the grid": every visible row's check box is copied into
        /// chkedGoods, so goods checked on other categories' pages are kept. Otherwise bln decides
        /// whether the single entity is added or removed.
        /// </summary>
        private void CheckGoods(WELVOLIN_Goods entity, bool bln = true)
        {
            if (entity == null)
            {
                foreach (DataGridViewRow item in dataGridView2.Rows)
                {
                    var goods = item.Tag as WELVOLIN_Goods;
                    if (Ext.ToBool(item.Cells[0].Value))
                    {
                        chkedGoods[goods.goods_id.ToString()] = goods;
                    }
                    else
                    {
                        chkedGoods.Remove(goods.goods_id.ToString());
                    }
                }
                return;
            }
            if (bln)
            {
                chkedGoods[entity.goods_id.ToString()] = entity;
            }
            else
            {
                chkedGoods.Remove(entity.goods_id.ToString());
            }
        }

        #endregion

        #region 下发商品
        /// <summary>
        /// The caller's list is changed in place: points-exchange goods are dropped and "|" is
        /// replaced in names and pinyin codes before anything is queued.
        /// </summary>
        public static void AutoDownToScale(List<WELVOLIN_Goods> lstGoods, Form frm = null)
        {
            lstGoods.RemoveAll((c) =>
            {
                return c.goods_name.StartsWith("使用积分兑换");
            });
            lstGoods.ForEach(item => { item.goods_name = item.goods_name.Replace("|", "_").Trim(); item.pym = item.pym.Replace("|", "_").Trim(); });
            // The list is queued before the setting and the count are checked, so with auto
            // download off, or an empty list, it stays queued and is sent by the next call that
            // starts the worker.
            autoGoodsQueue.Enqueue(lstGoods);

            if (lstGoods != null && lstGoods.Count > 0 &&
                 Ext.ToBool(SystemParas.Instance.Operation_AutoDownScale))
            {
                // Only one worker drains the queue; autoGoodsDowning is set under the lock and
                // cleared by the worker when the queue is empty.
                lock (autoGoodsQueue)
                {
                    if (!autoGoodsDowning)
                    {
                        autoGoodsDowning = true;
                        ControlHelper.ThreadRunExt(frm, () =>
                        {
                            while (autoGoodsQueue.Count > 0)
                            {
                                // The scale is looked up again for every batch, so each batch goes
                                // to whichever scale is connected when it is sent.
                                var weightScale = BarCodeWeightScale.GetCurrent(
                                 SDKHelper.GetWeightScaleApi().GetBrandByMac(
                                 SDKHelper.GetWeightScaleApi().GetMac()));
                                var lstSource = new List<BarCodeWeightScale.DownSourceEntity>();
                                var lstIds = new Dictionary<string, decimal>();
                                autoGoodsQueue.Dequeue().ForEach(item =>
                                {
                                    // Shelf life in whole days from now: a deadline 2.6 days away
                                    // gives about 3 (Ext.ToInt), and a missing deadline counts as
                                    // 1 day.
                                    lstSource.Add(new BarCodeWeightScale.DownSourceEntity()
                                    {
                                        barcode = item.barcode,
                                        expiredate = Ext.ToInt((((DateTime)(item.deadline_fresh ?? DateTime.Now.AddDays(1)) - DateTime.Now).TotalDays)),
                                        goods_name = item.goods_name,
                                        pym = item.pym,
                                        type_id = 4,
                                        unitprice = (float)item.Price_unit.Value,
                                        unittype = 1,
                                        goods_id = item.goods_id.ToString(),
                                        bln_weight = item.Price_unit.Value != (item.price + (item.add_weight ?? 0)),
                                        add_weight = item.add_weight ?? 0,
                                        net_weight = item.net_weight ?? 0,
                                        selltype = (item.selltype == 3 ? 4 : 0)
                                    });
                                    // When a goods id repeats in one batch, the first unit price
                                    // is kept in lstIds.
                                    if (!lstIds.ContainsKey(item.goods_id))
                                    {
                                        lstIds[item.goods_id] = item.Price_unit.Value;
                                    }
                                });
                                weightScale.DownToScale(lstSource.ToArray(), unitPriceList: lstIds);
                            }
                            autoGoodsDowning = false;
                        }, null, frm, frm != null);
                    }
                }
            }
        }
        #endregion

        #region btnDown
        /// <summary>
        /// Builds the download list from every checked good, including goods in categories not
        /// shown right now.
        /// </summary>
        private void btnDown_BtnClick(object sender, EventArgs e)
        {
            if (chkedGoods.Count <= 0)
            {
                MsgHelper.ShowInfo(this, "暂时没有被选中的商品可下发");
                return;
            }

            var lstSource = new List<BarCodeWeightScale.DownSourceEntity>();
            var lstIds = new Dictionary<string, decimal>();
            foreach (var item in chkedGoods)
            {
                var goods = new BarCodeWeightScale.DownSourceEntity();
                goods.barcode = item.Value.barcode;
                // Shelf life comes from chkedGoodsMembers when an entry exists for the good,
                // otherwise 1 day.
                goods.expiredate = chkedGoodsMembers.ContainsKey(item.Value.goods_id.ToString()) ? chkedGoodsMembers[item.Value.goods_id.ToString()] : 1;
                goods.goods_name = item.Value.goods_name;
                goods.pym = item.Value.pym;
                goods.goods_id = item.Value.goods_id.ToString();
                goods.type_id = 4;
                goods.unitprice =Ext.ToFloat((float)item.Value.Price_unit.Value);
                // bln_weight is set when the unit price differs from price plus add_weight; e.g.
                // price 10, add_weight 2, unit price 12 gives false.
                goods.bln_weight = item.Value.Price_unit.Value != (item.Value.price + (item.Value.add_weight ?? 0));
                goods.add_weight = item.Value.add_weight ?? 0;
                goods.net_weight = item.Value.net_weight ?? 0;
                goods.selltype = (item.Value.selltype==3?4:0);
                goods.unittype = 1;
                lstSource.Add(goods);

                // Keyed by the chkedGoods key, so each good appears once with its unit price.
                lstIds[item.Key] = item.Value.Price_unit.Value;
            }
            ControlHelper.ThreadRunExt(this, () =>
            {
                var head = SDKHelper.GetWeightScaleApi().GetMac();
                var weightScale = BarCodeWeightScale.GetCurrent(
                     SDKHelper.GetWeightScaleApi().GetBrandByMac(head));
                var rst = weightScale.DownToScale(lstSource.ToArray(), unitPriceList: lstIds);
                // An empty or null result from the scale is reported as "nothing to download".
                if (rst == null || rst.Count <= 0)
                {
                    MsgHelper.ShowError(this, "暂时没有被选中的商品可下发");
                }
                else
                {
                    var result = new ExcuteResultMsg<Dictionary<string, bool>>();
                    result.Result = rst;
                    lblLoadedCount.Text = $"已成功下发{result.Result.Count(item => item.Value)}/{result.Result.Count}个, {DateTime.Now.ToString("MM-dd HH:mm:ss")}";

                    if (weightScale != null)
                    {
                        MsgHelper.ShowInfo(this, DateTime.Now.ToString("MM-dd HH:mm:ss") + "\r\n"
                            + (weightScale.DownSuccess == null || weightScale.DownSuccess.Count <= 0 ? "电子秤无反馈数据" : weightScale.DownSuccess.Count + "个商品下发成功")
                            + (weightScale.DownFailed == null || weightScale.DownFailed.Count <= 0 ? "" : "," + weightScale.DownFailed.Count + "个商品下发失败,发送次数多的下发失败："
                            + weightScale.DownFailed.OrderByDescending(c => c.Value).FirstOrDefault().Key));
                    }
                }
            }, null, this, true);
        }
        #endregion

        #region 设置电子秤内的商品与所选商品对比后的单元格色调
        /// <summary>
        /// Column 0 paints checked goods blue. Column 6 shows the name held on the scale and fills
        /// column 7 with its last download date.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var row = dataGridView2.Rows[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                var goods = row.Tag as WELVOLIN_Goods;
                if (chkedGoods.ContainsKey(goods.goods_id.ToString()))
                {
                    e.Value = true;
                    row.DefaultCellStyle.BackColor = Color.FromArgb(232, 238, 247);
                    row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 238, 247);
                }
            }
            else if (e.ColumnIndex == 6)
            {
                var goods = row.Tag as WELVOLIN_Goods;
                var downed = weightScaleDownloadCurrents.Find((c) => { return c.item_id == goods.goods_id.ToString(); });
                if (downed != null)
                {
                    e.Value = downed.item_name;
                    row.Cells[7].Value = downed.last_modifytime.ToString("yyyy-MM-dd");
                }
                // Checked rows keep the blue set by column 0, so the mismatch colouring below is
                // skipped for them.
                if (Ext.ToBool(row.Cells[0].Value))
                {
                    return;
                }
                // Pink when the scale's name differs from column 5, or when column 4's price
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
        /// Wipes every good in the connected scale's memory once the user confirms; this cannot be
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
                var head = SDKHelper.GetWeightScaleApi().GetMac();
                var weightScale = BarCodeWeightScale.GetCurrent(
                     SDKHelper.GetWeightScaleApi().GetBrandByMac(head));
                var rst = weightScale.DELTOSCALE();
            }, null, this, true);
        }
        #endregion
    }
}
