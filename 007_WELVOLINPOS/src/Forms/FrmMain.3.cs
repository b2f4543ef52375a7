using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using WELVOLIN.Controls.Controls;
using static WELVOLIN.POS.Helpers.API_Goods;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms.Settings;
using WELVOLIN.Bll;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : WELVOLIN.Controls.Forms.FrmBase
    {

        #region IM推送

        void Common_IMMessageEvent(object sender, EventArgs e)
        {
            try
            {
                // The message JSON arrives as the sender, not in the event args.
                var msgJson = sender.ToString();
                var msg = msgJson.ToJsonObject<Helpers.Common.IMMsgEntity>();
                var notSaveGoods = new List<WELVOLIN_Goods>();
                string action = null;
                if (msg != null)
                    action = msg.action;
                // Only the save_goods action is handled. A null or unparsable message leaves the
                // action null and does nothing.
                if (action == "save_goods")
                {
                    var sg = msg.GetValue("goodsEntity",true).ToJsonObject<GoodsEntity>();
                    // Single quotes in the code are doubled so the value stays inside the SQL
                    // string literal, and a null code is matched as an empty string.
                    var goods = new GoodsBll().SelectEntity($"goods_code=\'{(sg.goodsCode ?? "").Replace("'", "''")}\'");
                    var good=new WELVOLIN_Goods();
                    good.Goods_code = sg.goodsCode;
                    good.Goods_name = sg.goodsName;
                    good.Barcode = sg.barcode;
                    good.Goods_status = 1;
                    good.Classify_id = sg.classifyId;
                    good.Pinyin = sg.pinYin;
                    good.Unit_id = sg.unit;
                    good.Price_unit = sg.unitMoney;
                    good.Promotion_price = sg.promotionMoney;
                    good.Promotion_starttime = sg.pmStartTime;
                    // A missing promotion end time is stored as an empty string rather than null.
                    // A present one is formatted like 2024-01-31 23:59:59.
                    good.Promotion_endtime = sg.promotionEndTime == null ? "" : sg.promotionEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    good.Supplier_info_id = sg.supplierId;
                    good.IsKeep = sg.keepGoods;
                    good.Price_type = sg.weightStatus;
                    good.Image = sg.image;
                    good.Image_descript = sg.image;
                    good.AD_image = sg.imgAd;
                    good.Barcode = sg.barcode;
                    good.Create_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    good.DownImg = 1;
                    // A missing downAd flag is stored as 0.
                    good.DownAd = sg.downAd == null ? 0 : sg.downAd.Value;
                    if (goods == null)
                    {
                        // A new record with isDown 5 is queued without a Goods_id. Any other
                        // isDown value gets a freshly generated id.
                        if (sg.isDown == 5)
                        {
                            notSaveGoods.Add(good);
                        }
                        else
                        {
                            good.Goods_id = Helpers.Common.GetGoodId();
                            notSaveGoods.Add(good);
                        }
                    }
                    else
                    {
                        good.Goods_id = goods.Goods_id;
                        goods.Barcode = WELVOLIN_BaseSqliteConfig.Instance.Jsons.@bool("IsSyncBarcodeCls")
                            ? sg.barcode
                            : goods.Barcode;
                        goods.Goods_code = good.Goods_code;
                        goods.Goods_name = good.Goods_name;
                        goods.Goods_status = 1;
                        goods.Classify_id = good.Classify_id;
                        goods.Pinyin = good.Pinyin;
                        goods.Unit_id = good.Unit_id;
                        // The old promotion price is copied before it is overwritten. Swapping
                        // these two lines would store the new price as the old one.
                        goods.Promotion_price_Old = goods.Promotion_price;
                        goods.Promotion_price = good.Promotion_price;
                        goods.Promotion_starttime = good.Promotion_starttime;
                        goods.Promotion_endtime = good.Promotion_endtime;
                        goods.Supplier_info_id = good.Supplier_info_id;
                        goods.IsKeep = good.IsKeep;
                        goods.Price_type = good.Price_type;
                        // Same order rule as the promotion price: keep the old unit price first,
                        // then replace it.
                        goods.Price_unit_Old = goods.Price_unit;
                        goods.Price_unit = good.Price_unit;
                        goods.Image = good.Image;
                        goods.Image_descript = good.Image_descript;
                        goods.AD_image = good.AD_image;
                        goods.Barcode = good.Barcode;
                        goods.Create_date = good.Create_date;
                        goods.DownImg = 1;
                        goods.DownAd =sg.downAd==null?0:sg.downAd.Value;
                        new GoodsBll().Update(goods);
                        // An existing record is always updated in place. It joins the save and
                        // scale list only when isDown is not 5, so with isDown 5 the list can stay
                        // empty.
                        if (sg.isDown != 5)
                        {
                            goods.Goods_id = Helpers.Common.GetGoodId();
                            notSaveGoods.Add(goods);
                        }
                    }

                    // The same list goes to local saving and then to the scales, so both receive
                    // exactly the same records.
                    new GoodsBll().SaveGoods(notSaveGoods);
                    FrmDownWeightScale.AutoDownToScale(notSaveGoods, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so one bad message does not stop later
                // pushes.
                LogHelper.RookieError(GetType(), "处理im消息异常", ex);
            }
        }

        #endregion
        #region 分页
        void ucPagerControl1_RightClick(List<object> currentSource)
        {
            // Records paging direction: 1 for forward, -1 for back.
            NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM = 1;
        }

        void ucPagerControl1_LeftClick(List<object> currentSource)
        {
            NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM = -1;
        }
        #endregion
        #region 热键
        bool FrmMain_HotKeyDown(string strHotKey)
        {
            // Returning false reports the key as not handled, which lets it pass on.
            if (!lcFrom) return false;
            if (FBGEJKGJBOOFJBEHLBJOLMIICAGLMKJALEEM) return false;
            var key = new {strHotAction = "BUtil.ButtonKeyDown",ka=this };
            if (string.IsNullOrEmpty(key.strHotAction)) return false;
            // Invoke runs the action on the UI thread and waits for it to finish before true is
            // returned.
            this.Invoke(new MethodInvoker(() => { key.ka.ButtonKeyDown(key.strHotAction); }));
            return true;
        }
        #endregion
        #region 搜索过滤
        void txtInput_TextChanged(object sender, EventArgs e)
        {
            if (IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.txtInput.Text.IndexOf(',') != -1)
            {
                if (IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.txtInput.Text=="3550")
                {
                    EmulateInput(IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.txtInput);
                }
            }
            else if(NCGDBBJFEBFHCKCGHFBNPIOGHDEFCBEAJEKM.txtInput.Text== "3550")
            {
                EmulateInput(NCGDBBJFEBFHCKCGHFBNPIOGHDEFCBEAJEKM.txtInput);
            }
        }
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts the same search as the search button. Null sender and args are passed
            // because the handler is called directly.
            if (e.KeyCode == Keys.Return)
                txtSearch_SearchClick(null, null);
        }
        #endregion
    }
}
