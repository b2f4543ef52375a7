/*
 * Handles pushed instant messages that add or change goods, along with the main form's pager
 * buttons, hotkeys and search-box keys. For a "save_goods" message, the JSON payload is parsed and
 * the goods table is searched by code. An existing row is overwritten in place, or a new record is
 * built from the payload. The resulting list then goes to both SaveGoods and the scale download,
 * in that order.
 */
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
                // The message arrives as the sender object's string form. A null sender throws
                // here, and the catch below logs it and drops the message.
                var msgJson = sender.ToString();
                var msg = msgJson.ToJsonObject<Helpers.Common.IMMsgEntity>();
                var notSaveGoods = new List<WELVOLIN_Goods>();
                string action = null;
                // An unparsable or empty message leaves action null, so nothing is saved.
                if (msg != null)
                    action = msg.code;
                if (action == "save_goods")
                {
                    var sg = msg.data;
                    // Single quotes in the code are doubled so the value stays inside the SQL
                    // string literal; a null code searches for the empty string.
                    var goods = new GoodsBll().SelectEntityByWhere($"goods_code=\'{(sg.code ?? "").Replace("'", "''")}\'");
                    var good=new WELVOLIN_Goods();
                    good.Code = sg.code;
                    good.Name = sg.name;
                    good.Category_Id = sg.categoryId;
                    good.Measurement_unit = sg.unitName;
                    good.Price_unit = sg.price;
                    good.Promotion_price = sg.promotionMoney;
                    // Times are stored as "yyyy-MM-dd HH:mm:ss" text, and a missing promotion end
                    // becomes "".
                    good.Promotion_endtime = sg.promotionEndTime == null ? "" : sg.promotionEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    good.Pics = sg.pics;
                    good.LastModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    good.DownImg = 1;
                    if (goods == null)
                    {
                        // A new code with status 5 is still listed, but with no id from GetGoodId.
                        if (sg.status == 5)
                        {
                            notSaveGoods.Add(good);
                        }
                        else
                        {
                            good.ID = Helpers.Common.GetGoodId();
                            notSaveGoods.Add(good);
                        }
                    }
                    else
                    {
                        good.ID = goods.ID;
                        goods.Code = good.Code;
                        goods.Name = good.Name;
                        goods.Category_Id = good.Category_Id;
                        goods.Measurement_unit = good.Measurement_unit;
                        // The previous promotion and unit prices are kept in the _Old fields
                        // before being replaced, so a unit price going from 10 to 12.5 leaves
                        // Price_unit_Old 10 and Price_unit 12.5.
                        goods.Promotion_price_Old = goods.Promotion_price;
                        goods.Promotion_price = good.Promotion_price;
                        goods.Promotion_endtime = good.Promotion_endtime;
                        goods.Price_unit_Old = goods.Price_unit;
                        goods.Price_unit = good.Price_unit;
                        goods.Pics = good.Pics;
                        goods.LastModifyTime = good.LastModifyTime;
                        goods.DownImg = 1;
                        new GoodsBll().Update(goods);
                        // An existing record is always updated in place. It joins the save and
                        // scale list, under its own id, only when isDown is not 5, so with isDown
                        // 5 the list can stay empty.
                        if (sg.status != 5)
                        {
                            goods.ID = good.ID;
                            notSaveGoods.Add(goods);
                        }
                    }

                    // SaveGoods and the scale download receive the same list, possibly empty.
                    new GoodsBll().SaveGoods(notSaveGoods);
                    FrmDownWeightScale.AutoDownToScale(notSaveGoods, null);
                }
            }
            catch (Exception ex)
            {
                // Every failure, parsing included, is only logged and never rethrown.
                LogHelper.Error(GetType(), "处理im消息异常", ex);
            }
        }

        #endregion
        #region 分页
        void ucPagerControl1_RightClick(List<object> currentSource)
        {
            // The right pager button sets this field to 1 and the left one sets it to -1.
            NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM = 1;
        }

        void ucPagerControl1_LeftClick(List<object> currentSource)
        {
            NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM = -1;
        }
        #endregion
        #region 热键
        /// <summary>
        /// Returns true only when a hotkey action was found and run. It returns false when lcFrom
        /// is false, when the flag on the next line is set, or when no action is mapped for
        /// "FrmMain".
        /// </summary>
        bool FrmMain_HotKeyDown(string strHotKey)
        {
            if (!lcFrom) return false;
            if (FBGEJKGJBOOFJBEHLBJOLMIICAGLMKJALEEM) return false;
            var key = new {strHotAction = Helpers.Common.GetHotKeyAction("FrmMain", strHotKey),ka=this };
            if (string.IsNullOrEmpty(key.strHotAction)) return false;
            // Invoke runs the action on the form's UI thread and waits for it to finish before
            // true is returned.
            this.Invoke(new MethodInvoker(() => { key.ka.ExecuteHotAction(key.strHotAction); }));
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
            // Enter starts the same search as the search button, passing null for both sender and
            // event arguments.
            if (e.KeyCode == Keys.Return)
                txtSearch_SearchClick(null, null);
        }
        #endregion
    }
}
