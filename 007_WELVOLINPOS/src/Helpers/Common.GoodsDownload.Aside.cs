// Aside, out of the build: first-commit lines 254-263 of Common.GoodsDownload.cs (DownGoods, a cloud goods entry's creation time, picture name and price-type-5 unit). WELVOLIN_Goods has no Goods_createtime, GoodsImgNoSuffixName, PriceType, Unit or Unit_Old, and API_Goods.GoodsEntity no GoodsImgNoSuffixName.
                            p.Goods_createtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            p.GoodsImgNoSuffixName = api.GoodsImgNoSuffixName;
                            // For price type 5, the unit price is converted to a per-斤 price and
                            // the unit becomes 斤. The original unit and prices are kept in the
                            // _Old fields, and a missing unit is treated as 斤.
                            if (Convert.ToInt32(p.PriceType) == 5)
                            {
                                if (string.IsNullOrEmpty(p.Unit))
                                    p.Unit = "斤";
                                p.Unit_Old = p.Unit;
