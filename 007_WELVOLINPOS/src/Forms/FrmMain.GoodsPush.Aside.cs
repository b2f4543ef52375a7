// Aside, out of the build: first-commit lines 62-69, 105-107 and 112-116 of FrmMain.GoodsPush.cs (Common_IMMessageEvent, save_goods). WELVOLIN_Goods has no Supplier_info_id, IsKeep, Price_type, Image, Image_descript, AD_image, Barcode or Create_date, and API_Goods.GoodsEntity no supplierId, keepGoods, weightStatus, image, imgAd or barcode.
                    good.Supplier_info_id = sg.supplierId;
                    good.IsKeep = sg.keepGoods;
                    good.Price_type = sg.weightStatus;
                    good.Image = sg.image;
                    good.Image_descript = sg.image;
                    good.AD_image = sg.imgAd;
                    good.Barcode = sg.barcode;
                    good.Create_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        goods.Supplier_info_id = good.Supplier_info_id;
                        goods.IsKeep = good.IsKeep;
                        goods.Price_type = good.Price_type;
                        goods.Image = good.Image;
                        goods.Image_descript = good.Image_descript;
                        goods.AD_image = good.AD_image;
                        goods.Barcode = good.Barcode;
                        goods.Create_date = good.Create_date;
