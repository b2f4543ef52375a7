// Kept out of the build: first-commit lines 144-164, 191-217 and 220-229 of FrmDownWeightScale.GoodsDownload.cs (AutoDownToScale and btnDown_BtnClick; see README).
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
                                    if (!lstIds.ContainsKey(item.goods_id))

            var lstSource = new List<BarCodeWeightScale.DownSourceEntity>();
            // Maps each checked goods' key to its unit price and is passed to DownToScale as
            // unitPriceList; it is filled by indexer, so a repeated key keeps the last price.
            var lstIds = new Dictionary<string, decimal>();
            foreach (var item in chkedGoods)
            {
                var goods = new BarCodeWeightScale.DownSourceEntity();
                goods.barcode = item.Value.barcode;
                // Shelf-life days come from chkedGoodsMembers, keyed by the goods id as text; a
                // goods with no entry there gets 1 day.
                goods.expiredate = chkedGoodsMembers.ContainsKey(item.Value.goods_id.ToString()) ? chkedGoodsMembers[item.Value.goods_id.ToString()] : 1;
                goods.goods_name = item.Value.goods_name;
                goods.pym = item.Value.pym;
                goods.goods_id = item.Value.goods_id.ToString();
                goods.type_id = 4;
                // Price_unit must hold a value here, as in the weight flag and the price map
                // below, because .Value is read directly.
                goods.unitprice =Ext.ToFloat((float)item.Value.Price_unit.Value);
                // Marks the goods as weighed when its unit price differs from price plus
                // add_weight, with a null add_weight counted as 0: price 10, add_weight 2 and
                // Price_unit 12 give false, while Price_unit 15 gives true.
                goods.bln_weight = item.Value.Price_unit.Value != (item.Value.price + (item.Value.add_weight ?? 0));
                goods.add_weight = item.Value.add_weight ?? 0;
                goods.net_weight = item.Value.net_weight ?? 0;
                // Sell type 3 is sent as 4, and every other sell type as 0.
                goods.selltype = (item.Value.selltype==3?4:0);
                goods.unittype = 1;
                lstSource.Add(goods);

                lstIds[item.Key] = item.Value.Price_unit.Value;
            }
                // The scale driver is picked by the brand that the weight-scale API reports for
                // the MAC it returns, so both calls must reach the same API.
                var head = SDKHelper.GetWeightScaleApi().GetMac();
                var weightScale = BarCodeWeightScale.GetCurrent(
                     SDKHelper.GetWeightScaleApi().GetBrandByMac(head));
                var rst = weightScale.DownToScale(lstSource.ToArray(), unitPriceList: lstIds);
                // A null or empty result means nothing was sent to the scale, so only the error
                // message is shown.
                if (rst == null || rst.Count <= 0)
                {
                    MsgHelper.ShowError(this, "暂时没有被选中的商品可下发");
                }
                else
