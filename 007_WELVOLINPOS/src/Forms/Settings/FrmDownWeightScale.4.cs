/*
 * Pushes goods prices to barcode weighing scales through a static queue of goods batches. GetData
 * looks up the selected goods by id, marks their rows as queued on the form's thread, and adds the
 * found list to the queue. BackgroundTask empties that queue. For each batch and each configured
 * scale, it builds records for goods the scale already took successfully, or for all goods when
 * configured, and sends them through a brand-specific scale object. On success it saves the sent
 * prices, and at the end it sets the static flag back to false.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using WELVOLIN.Common.WeightScale.MeiTuanScale;
using WELVOLIN.Common.WeightScale.QiYangWeightScale;
using WELVOLIN.Common.WeightScale.XinZhengXingWeightScale;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Global;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 下载电子秤
    /// </summary>
    public partial class FrmDownWeightScale : FrmTemp1
    {
        /// <summary>
        /// Creates the shared queue and clears the flag before any static or instance member of the
        /// form touches them.
        /// </summary>
        static FrmDownWeightScale()
        {
            JIMAFDHIOJKKFJHEILMJPJCAMFIDFNAALJIN = new Queue<List<WELVOLIN_Goods>>();
            DMCENMFHLOKEFBLCDGAADLMGLLIKPBOBBDOH = false;
        }
        /// <summary>
        /// Works on p in place. A null unit price becomes 0. When Goods_kind is 1 and Guide_code is
        /// empty or exactly 7 characters long, a positive promotion price replaces it. Example:
        /// unit 12.5, promotion 9.9 gives 9.9, but promotion 0 keeps 12.5.
        /// </summary>
        private static void SetItemPrice(WELVOLIN_Goods p)
        {
            decimal price = 0;
            if (p.Price_unit != null)
                price = p.Price_unit.Value;
            if (p.Goods_kind == 1)
            {
                if (string.IsNullOrEmpty(p.Guide_code) || p.Guide_code.Length == 7)
                {
                    if (p.Promotion_price != null && p.Promotion_price > 0)
                    {
                        price = p.Promotion_price.Value;
                    }
                }
            }
            p.Price_unit = price;
        }
        /// <summary>
        /// Accepts every goods category except 5.
        /// </summary>
        private static bool CheckItem(WELVOLIN_Goods p)
        {
            return p.Goods_category != 5;
        }
        /// <summary>
        /// Applies the same price rule as SetItemPrice and also writes the result back into p.
        /// </summary>
        private static void SetItemPriceForBackground(WELVOLIN_Goods p)
        {
            decimal price = 0;
            if (p.Price_unit != null)
                price = p.Price_unit.Value;
            if (p.Goods_kind == 1)
            {
                if (string.IsNullOrEmpty(p.Guide_code) || p.Guide_code.Length == 7)
                {
                    if (p.Promotion_price != null && p.Promotion_price > 0)
                    {
                        price = p.Promotion_price.Value;
                    }
                }
            }
            p.Price_unit = price;
        }
        private static void BackgroundTask()
        {
            try
            {
                // Each dequeued entry is one batch added by GetData; the loop runs until none are
                // left.
                while (JIMAFDHIOJKKFJHEILMJPJCAMFIDFNAALJIN.Count > 0)
                {
                    var lsDownLoad = JIMAFDHIOJKKFJHEILMJPJCAMFIDFNAALJIN.Dequeue();
                    var weightScaleBLL = new BaseBll<WELVOLIN_WeightScale>();
                    var res = weightScaleBLL.Search("", null);
                    if (res.Code == ResultCode.成功)
                    {
                        // With no scales configured, all pending batches are thrown away; the
                        // finally block still resets the flag.
                        if (res.Result.Count <= 0)
                        {
                            JIMAFDHIOJKKFJHEILMJPJCAMFIDFNAALJIN.Clear();
                            return;
                        }
                        // Picks the value from the connect-way setting: 94 when both markers or
                        // neither are present, 2 for only AND_WGAconnectWay, 7 for only
                        // AND_TToolConnectWay.
                        int ottf = 94;
                        if (CommonInfo.SystemConfig.WeightScaleConnectWay.Contains("AND_WGAconnectWay") && CommonInfo.SystemConfig.WeightScaleConnectWay.Contains("AND_TToolConnectWay"))
                        {
                            ottf = 94;
                        }
                        else if (CommonInfo.SystemConfig.WeightScaleConnectWay.Contains("AND_WGAconnectWay"))
                        {
                            ottf = 2;
                        }
                        else if (CommonInfo.SystemConfig.WeightScaleConnectWay.Contains("AND_TToolConnectWay"))
                        {
                            ottf = 7;
                        }
                        var whelperBLL = new WeightScaleDownloadBll();
                        var goodsFlowResBLL = new BaseBll<WELVOLIN_GoodsFlow>();
                        foreach (var item in res.Result)
                        {
                            try
                            {
                                var weightScale = item;
                                var downSource = new List<DownSourceEntity>();
                                // Loads this scale's download history so that only goods it
                                // already accepted are sent again.
                                var weightScaleDownloadRes = whelperBLL.Search($"WeightScaleId='{weightScale.Id}'", null);
                                // The goods-flow table is read again for every scale. If a GoodsID
                                // appears twice, the later row wins in the map.
                                var goodFlowRes = goodsFlowResBLL.Search("", null);
                                Dictionary<string, int> dicGoodsFlow = new Dictionary<string, int>();
                                Dictionary<string, decimal> uploadedList = new Dictionary<string, decimal>();
                                if (goodFlowRes.Code == ResultCode.成功)
                                {
                                    foreach (var item2 in goodFlowRes.Result)
                                    {
                                        dicGoodsFlow[item2.GoodsID] = item2.GoodsFlow;
                                    }
                                }
                                foreach (var goodsItem in lsDownLoad)
                                {
                                    bool isDownload = false;
                                    // A good goes out if this scale has a successful history row
                                    // for its Id, or if IsDownloadAllGoods is set; otherwise it is
                                    // skipped.
                                    if (weightScaleDownloadRes.Result.Any(x => x.GoodsId == goodsItem.Id && x.IsSuccess))
                                    {
                                        isDownload = true;
                                    }
                                    else if (CommonInfo.SystemConfig.IsDownloadAllGoods.ToBool())
                                    {
                                        isDownload = true;
                                    }
                                    if (!isDownload)
                                    {
                                        continue;
                                    }
                                    DownSourceEntity model = new DownSourceEntity();
                                    model.PluCode = goodsItem.Item_code.ToInt();
                                    model.ItemCode = goodsItem.Item_code;
                                    model.Department = weightScale.Department;
                                    model.ArticleNumber = goodsItem.Guide_code;
                                    // A null price is sent to the scale as 0.
                                    model.ArticleUnitPrice = (float)goodsItem.Price_unit.GetValueOrDefault();
                                    model.Flag = 4;
                                    model.Ottf = ottf;
                                    // Uses the good's flow number, or 1 when it has none.
                                    model.RecordNum = dicGoodsFlow.ContainsKey(goodsItem.Id) ? dicGoodsFlow[goodsItem.Id] : 1;
                                    // Keyed by goods id, so a repeated good keeps its last price.
                                    // This map is what gets saved as history.
                                    uploadedList[goodsItem.Id] = goodsItem.Price_unit.ToDecimal();

                                    downSource.Add(model);
                                }
                                if (downSource.Count > 0)
                                {
                                    // Enum.Parse throws on a brand value the enum does not define.
                                    // The catch below logs that, and the loop moves on to the next
                                    // scale.
                                    var brand = (BarCodeWeightScaleBrand)Enum.Parse(typeof(BarCodeWeightScaleBrand), $"{weightScale.Brand}");
                                    var scale = BarCodeWeightScaleFactory.Create(brand);
                                    var res1 = scale.DownSource(downSource, weightScale.http_url, weightScale.Set_net_port);
                                    // History is saved only when the scale reports a successful
                                    // download; a false result leaves it unchanged.
                                    if (res1)
                                    {
                                        whelperBLL.SaveDownLoad(weightScale.Id, uploadedList);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one scale does not stop the remaining scales or
                                // batches.
                                LogerManager.GetLoger().Error("数据下载发生异常", ex);
                            }
                        }
                        // Skips the failure log below, which is only for a failed scale lookup.
                        continue;
                    }
                    // The batch was already dequeued, so a failed scale lookup drops it, and the
                    // loop goes on to the next batch.
                    LogerManager.GetLoger().Info("获取电子秤失败：" + res.Message);
                }
            }
            catch (Exception ex)
            {
                // An error here ends the draining, and batches not yet dequeued stay in the queue.
                LogerManager.GetLoger().Error("下载发生异常", ex);
            }
            finally
            {
                // Runs after normal draining, the early return and exceptions alike.
                DMCENMFHLOKEFBLCDGAADLMGLLIKPBOBBDOH = false;
            }
        }
        private void GetData()
        {
            var strIds = new StringBuilder();
            // Builds a quoted, comma-separated id list for the IN clause. Example: ids A and B
            // give 'A','B', with the trailing comma trimmed.
            HGIGNKLEGMJPOMIFMEONCILMBKLIFHMKHMHJ.ForEach(p => strIds.Append($"'{p.GoodsId}',"));
            var res = FCLGKJDBFHAPHFPPLNKIHIGDENLAKLLNLACK.Search($"Id in ({strIds.ToString().TrimEnd(',')})", "");
            LogerManager.GetDBLoger().Write("下载电子秤", "下载电子秤数据", CommonInfo.LoginUser.Name, null);
            // Control.Invoke runs the lambda on the form's thread and waits for it to finish.
            this.Invoke(new Action(() =>
            {
                // Every selected row gets the queued message before the search result is checked,
                // even when the search finds nothing.
                HGIGNKLEGMJPOMIFMEONCILMBKLIFHMKHMHJ.ForEach(p => p.Message = "已排队，正在排队下载中...");
                if (res.Code == ResultCode.成功)
                {
                    if (res.Result.Count <= 0)
                    {
                        XtraMessageBox.ShowError("商品信息不存在，请重新加载！");
                    }
                    else
                    {
                        // Only a non-empty result is queued. Nothing here starts BackgroundTask.
                        JIMAFDHIOJKKFJHEILMJPJCAMFIDFNAALJIN.Enqueue(res.Result);
                    }
                }
                else
                {
                    XtraMessageBox.ShowError(res.Message);
                }
            }));
        }
    }
}
