// Aside, out of the build: first-commit lines 25 and 188-263 of FrmOrderList.cs (the components field, GetOrderWithApi). FrmOrderList.OrderDetail.Designer.cs declares components, and a partial class can't declare a field twice; GetOrderWithApi has no caller, and API_UnlineOrderEntity's ClientNumber, WineSelected, PayDate and OrderPays, API_UnlientGoods' PluginMarking, GoodsPrice, GoodsName, GoodsID, GoodsNumber, GoodsBarCode, GoodsSpec, IsGift, GoodsType and GoodsMoney, WELVOLIN_Order's Diner, IsOrderFood, PayDate and Promotion, WELVOLIN_Order_Detail's PluginMarking, GoodsID, GoodsNumber, GoodsBarCode, GoodsSpec, IsGift and GoodsType, and WELVOLIN_Order_PayList's PayID, PayMoney and PayName exist nowhere.
        private IContainer components;
        /// <summary>
        /// 将在线订单中的一笔订单信息转成实体
        /// </summary>
        /// <param name="entity"></param>
        private WELVOLIN_Order GetOrderWithApi(API_UnlineOrderEntity entity)
        {
            WELVOLIN_Order model = new WELVOLIN_Order(); //订单头信息

            model.Diner = entity.ClientNumber;
            model.IsOrderFood = entity.WineSelected;

            model.PayDate = entity.PayDate;
            // Every order converted from an online order gets Promotion set to 1.
            model.Promotion = 1;

            model.LstDetails = new List<WELVOLIN_Order_Detail>();

            // listGoods must not be null. Each goods line is copied field by field, and amounts
            // are taken as given, not recomputed.
            foreach (API_UnlientGoods goods in entity.listGoods)
            {
                WELVOLIN_Order_Detail detail = new WELVOLIN_Order_Detail();

                detail.PluginMarking = goods.PluginMarking;
                detail.GoodsPrice = goods.GoodsPrice;
                detail.GoodsName = goods.GoodsName;
                detail.GoodsID = goods.GoodsID;
                detail.GoodsNumber = goods.GoodsNumber;
                detail.GoodsBarCode = goods.GoodsBarCode;
                detail.GoodsSpec = goods.GoodsSpec;
                detail.IsGift = goods.IsGift;
                detail.GoodsType = goods.GoodsType;

                detail.GoodsMoney = goods.GoodsMoney;

                model.LstDetails.Add(detail);
            }

            // The payment list is created even when no payment entry converts, so callers always
            // get a non-null list.
            model.LstPays = new List<WELVOLIN_Order_PayList>();

            // Dropping the trailing comma keeps Split from yielding an empty last entry. Each
            // remaining entry must contain '_' with an integer after it, or the indexing and
            // conversion below throw.
            string[] str = entity.OrderPays.TrimEnd(',').Split(',');

            Dictionary<string, string> dic = new Dictionary<string, string>(); //缓存订单支付方式信息
            dic["2"] = "Cash";
            dic["3"] = "Integral"; //积分
            dic["1"] = "CustomPaymentMethod"; //自定义付款
            dic["4"] = "UnionPay";//银联
            dic["5"] = "WechatPay";//微信
            dic["6"] = "AlipayPay";//支付宝
            dic["7"] = "VipRecharge"; //会员储值

            for (int i = 0; i < str.Length; i++)
            {
                string[] arr = str[i].Split('_');

                // Any code not in the table falls back to "1" (custom payment method), so the
                // dic[n] lookup below always finds a key.
                string n = "1";
                if (dic.ContainsKey(arr[0]))
                {
                    n = arr[0];
                }

                // Both PayType and PayID come from the part after '_', and PayMoney is the
                // resolved code. For "5_12", PayType and PayID are 12, PayMoney is 5 and PayName
                // is WechatPay.
                model.LstPays.Add(new WELVOLIN_Order_PayList { PayType = Convert.ToInt32(arr[1]), PayID = Convert.ToInt32(arr[1]), PayMoney = Convert.ToDecimal(n), PayName = dic[n] });
            }

            return model;
        }
