using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Controls.Components;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Enums;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.POS.Helpers.API_Goods;
using WELVOLIN.POS.Helpers.Cache;
using WELVOLIN.Utils;
using WELVOLIN.Utils.Print;
using WELVOLIN.POS.Helpers.APIResult;
using WELVOLIN.Common.Sys;
using WELVOLIN.POS.Properties;
using WELVOLIN.Common;
using WELVOLIN.Common.Cache.Menu;
using WELVOLIN.Common.Loger;
using WELVOLIN.Utils.Network;
using WELVOLIN.POS.Helpers.Request;
using WELVOLIN.Common.DB;
using WELVOLIN.Common.Wechat;
using WELVOLIN.POS.Helpers.Statistical;
using WELVOLIN.Utils.Player;
using Gecko.WebSockets;
using Gecko;
using WELVOLIN.Utils.Print.Client;
using Gecko.Net;
using Gecko.Prompts;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// 处理声音暂停信息
        /// </summary>
        /// <param name="msg"></param>
        private void HandleOperation(WELVOLIN.POS.Helpers.Common.IMMsgEntity msg)
        {
            switch (msg.code)
            {
                case "op":
                    var ar = msg.goods.Split(new char[] { ',' });
                    var state = ar[1].ToString() == "1";
                    switch (ar[0].ToString())
                    {
                        case "电子秤打开或关闭":
                            this.EnableWeighOrder = state;
                            if (!this.EnableWeighOrder && !this._noClose)
                                FormIni();
                            break;
                        case "新订单播报":
                            this.PlayOrder = state;
                            break;
                        case "订单消息播放":
                            this._playMessage = state;
                            break;
                        case "语音交互播放":
                            this._aiSpeech = state;
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 处理订单数据
        /// </summary>
        /// <param name="order"></param>
        private void GetOrderDetail(WELVOLIN_Order order)
        {
            if (order.VipCode == this._vipCode && order.VipPhone == this._vipPhone)
            {
                this._vipCode = string.Empty;
                this._vipName = string.Empty;
                this._vipPhone = string.Empty;
                this.balanceCode1.Code = string.Empty;
                this._detailUnusualOrder.InitializeVipInfo();
            }
        }

        /// <summary>
        /// 处理商品数据
        /// </summary>
        private void GoodsHandler(GoodsEntity gd)
        {
            WELVOLIN_Goods good = new WELVOLIN_Goods
            {
                ID = gd.id,
                Name = gd.name,
                Category_Id = gd.categoryId,
                Code = gd.code,
                Description = gd.description,
                Is_promotion = gd.isPromotion,
                Measurement_unit = gd.unitName,
                Pics = gd.pics,
                Promotion_endtime = null,
                Specs = gd.specName,
                LastModifyTime = null,
                IsDelete = gd.isDelete,
                Measurement_unit_Old = null
            };
            decimal price = gd.price;
            if (!string.IsNullOrEmpty(gd.specName))
            {
                var goodPrice = WELVOLIN.POS.Helpers.Common.GetNewPrice(gd.specName, price);
                price = (goodPrice > 0 ? goodPrice : price);
            }

            GoodsHelper.CachedGood chGood = new GoodsHelper.CachedGood
            {
                GoodsName = gd.name.ToLower(),
                GoodsPrice = price,
                NumUnit = gd.unitName,
            };

#if V5Version
            GoodsHelper.AddGoodsToCache(chGood);
#endif
            //先更新，再插入
            var getResult = GoodBll.Instance.UpdateWELVOLINGoods(good);
            List<WELVOLIN_Goods> goods = new List<WELVOLIN_Goods>() {
                good
            };
            if (getResult.Code == ResultCode.Successful && getResult.Data > 0)
            {
                GoodBll.Instance.BatchInsertOrUpdateOperationWELVOLINGoods(goods);
            }

        }


        
    }
}
