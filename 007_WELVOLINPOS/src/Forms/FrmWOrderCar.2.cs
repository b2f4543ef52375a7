using WELVOLIN.Bll;
using WELVOLIN.Controls.Control;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Globals = WELVOLIN.POS.Helpers.Globals;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderCar : FrmTemp1
    {
        #region 事件处理

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddGoods(ShopingCartItemEntity goods, WELVOLIN_Order_Detail orderDetail = null)
        {
            NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM = 1;
            if (NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK == null)
            {
                NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK = new List<object>();
            }
            // The order is created on the first item only. It starts with one payment entry that
            // holds the incoming pay money, and the change is later written on that entry.
            if (m_currentOrder == null)
            {
                m_currentOrder = new WELVOLIN_Order();
                m_currentOrder.DbType = WELVOLIN.Models.DBOperationType.add;
                m_currentOrder.orderId = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.orderId;
                m_currentOrder.userid = Globals.PersonalSystemInfo.userid;
                m_currentOrder.username = Globals.PersonalSystemInfo.username;
                m_currentOrder.storeId = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.storeId;
                m_currentOrder.payprice = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney;
                WELVOLIN_Order_PayList payItem = new WELVOLIN_Order_PayList();
                payItem.money = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney;
                payItem.otid = 3744.ToString();
                m_currentOrder.LstPays.Add(payItem);
            }
            // A passed-in detail is reused as it is and is not added to LstDetails again. Only a
            // new detail is built from the cart item and appended.
            bool isAddOrder = orderDetail == null;
            if (isAddOrder)
            {
                orderDetail = new WELVOLIN_Order_Detail();
                orderDetail.DGuid = new Common.Data.SnowflakeUtils().NextId().ToString();
                orderDetail.oid = (long)m_currentOrder.orderId;//订单详细表的订单号
                orderDetail.detailId = new Common.Data.SnowflakeUtils().NextId();//订单详细ID
                orderDetail.barcode = goods.barcode;
                orderDetail.gid = goods.goodsCode;
                orderDetail.goodsname = goods.goodsName;
                orderDetail.unit = goods.unit;
                orderDetail.DPrice = goods.price.ToDecimal();//使用DPrice代替零售价
                orderDetail.DRealPrice = goods.actualIncome.ToDecimal();
                orderDetail.DSumPrice = goods.actualIncome.ToDecimal();
                // The discount is the list price minus the actual income. A price of 12.00 with an
                // income of 10.50 gives 1.50.
                orderDetail.DDiscount = goods.price.ToDecimal() - goods.actualIncome.ToDecimal();
                orderDetail.DCount = goods.goodscount;
                orderDetail.DbType = WELVOLIN.Models.DBOperationType.add;
            }
            // Items that were not loaded from the database carry no product entity, so the product
            // is fetched by its goods code.
            if (goods.Goods is WELVOLIN_Goods)
            {
                orderDetail.Goods = (WELVOLIN_Goods)goods.Goods;
            }
            else//开始没有从数据库查出来的商品(因为查询库存)
            {
                orderDetail.Goods = FCLGKJDBFHAPHFPPLNKIHIGDENLAKLLNLACK.SelectEntity(goods.goodsCode.ToString());
            }
            // From here on the cart item points to its order detail instead of the product, so the
            // line and the detail stay linked.
            goods.Goods = orderDetail;
            if (isAddOrder)
            {
                m_currentOrder.LstDetails.Add(orderDetail);
            }
            NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Add(goods);//把前台数据放入全局列表中
            // Once the cart holds more lines than one page, the pager start moves so the last page
            // ends on the newest item. With page size 8 and 10 lines, the start index becomes 2
            // and lines 3 to 10 are shown.
            if (NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count > OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize)
            {
                NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count - OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize;
            }
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.ReloadSource();
            Calculation();
            foreach (UCShopingCartItemLine item in OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
            {
                // Selects the cart line bound to the last source entry, which is the item just
                // added.
                if (item.DataSource == OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count - 1])
                {
                    OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SelectItem(item);
                    break;
                }
            }
        }

        #region  计算价格
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Calculation()
        {
            //统计订单数据
            IEnumerable<ShopingCartItemEntity> oEnum = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Cast<ShopingCartItemEntity>();
            List<ShopingCartItemEntity> lstItems = oEnum.ToList();
            if (MILHAGECDJLBKFALCDHKNIKKNKHNJNGLDNCM == null)
            {
                MILHAGECDJLBKFALCDHKNIKKNKHNJNGLDNCM = new Action<ShopingCartItemEntity>(ff);
            }
            // Each cart item is passed through ff before the order totals are recalculated, so the
            // totals reflect any changes it makes.
            lstItems.ForEach(MILHAGECDJLBKFALCDHKNIKKNKHNJNGLDNCM);
            m_currentOrder.ReCalculate();
            if (m_currentOrder == null)
            {
                ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF.Text = 24.ToString();
                AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN.Text = (0).ToString();
                OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI.Text = (0).ToString();
                LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA.Text = (0).ToString();
                return;
            }

            ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF.Text = m_currentOrder.qty.ToString(12.ToString());
            AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN.Text = m_currentOrder.sumprice.ToString((0).ToString());
            OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI.Text = m_currentOrder.discount.ToString((0).ToString());
            LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA.Text = m_currentOrder.offprice.ToString((0).ToString());
            // Shows the payable amount minus the money already paid. A negative value means the
            // customer paid more than the payable amount.
            CCAKPBPPJIMIGBKPBAFHLMJKNEFPMHPIBHKB.Text = (m_currentOrder.offprice - FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney).ToString((0).ToString());
        }
        #endregion  计算价格
        #region   查询商品
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtSearch_SearchClick(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt.Trim()))
            {
                return;
            }
            // A numeric entry below 10000, or one equal to the listed code, is treated as a typed
            // price rather than a code. It adds a fixed item priced at that amount, so entering 25
            // adds one unit at 25. Any other text goes to the product search.
            if (IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt.Trim().IsNumeric()
                && (IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt.ToDecimal() < 10000M || IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt.Trim() == 3756.ToString()))
            {
                ShopingCartItemEntity good = new ShopingCartItemEntity();
                good.barcode = "0013849326375";
                good.goodsCode = "0013849326375";
                good.goodsName = "蓝营修正液12支";
                good.goodscount = 1M;
                good.unit = "";
                good.price = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt.ToDecimal().ToString((0).ToString());
                good.actualIncome = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt.ToDecimal().ToString((0).ToString());
                good.memberPrice = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt.ToDecimal().ToString((0).ToString());
                // Holds the 1-based position this line will take in the cart.
                good.lastInPrice = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count + 1;
                good.Goods = null;
                AddGoods(good);
            }
            else
            {
                Search(IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt.Trim());
            }
            // The box is cleared after either branch, so the next scan starts empty.
            IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.Txt = "";
        }
        #endregion  查询商品
        #region  支付
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPay_BtnClick(object sender, EventArgs e)
        {
            WELVOLIN.POS.Helpers.API_BaseEntity baseEntity;
            if (m_currentOrder == null || m_currentOrder.LstDetails.Count <= 0)
            {
                ShowWarning(3812.ToString());
                return;
            }
            //判断钱是否支付足够
            if (FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney > m_currentOrder.realprice)
            {
                m_currentOrder.LstPays[0].changeMoney = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney - m_currentOrder.realprice;
            }
            // The order is inserted first and marked as delivered second. If the insert fails, the
            // status is never touched.
            baseEntity = HZCXBLL.InsertWelvolinOrder(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.orderId, LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA.Text.ToDecimal());
            if (baseEntity.R != "200")
            {
                ShowHint("添加失败，请检查数据库。" + baseEntity.E);
                return;
            }
            // If this call fails, the inserted order stays in place while the window remains open.
            baseEntity = HZCXBLL.UpdateWOrderStatus(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.orderId, WELVOLIN.POS.Helpers.APIWOrderStatusPOS.deliver);
            if (baseEntity.R != "200")
            {
                ShowHint("添加失败，请检查数据库。" + baseEntity.E);
                return;
            }
            Common.Loger.DBLoger.Write("添加：" + FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.orderId, "base.R !=200", Globals.PersonalSystemInfo.username);
            if (!string.IsNullOrEmpty(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.remark))
            {
                m_currentOrder.remark = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.remark;
            }
            // The invoice title and tax number are appended after any remark, so both end up in
            // one remark field.
            if (!string.IsNullOrEmpty(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.taxNo))
            {
                m_currentOrder.remark = string.Concat(new string[] { m_currentOrder.remark, 3876.ToString(), FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.invoiceTitle, 3892.ToString(), FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.taxNo, 1130.ToString() });
            }
            WELVOLIN.POS.Helpers.Common.PrintOrder(m_currentOrder, "打印" + (string.IsNullOrEmpty(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.taxNo) ? "" : "小票"));
            // OK is reached only after both calls have returned 200 and the receipt has been sent
            // to print.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion  支付        
        #endregion  事件处理


        #region 打开购物车窗口
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FrmWOrderCar_Load(object sender, EventArgs e)
        {
            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SourceChanged += new System.EventHandler(this.ucShopingCart1_SourceChanged);
            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.addGoods();
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.ShowChanged += new WELVOLIN.Controls.Controls.UCPagerControl.PageClickEvent(this.ucPagerControl1_ShowChanged);
            // The pager and the cart share the same list instance. Items added to the list show up
            // after ReloadSource without the source being reassigned.
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Source = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK;
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.PageSize = OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize;
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = 0;
        }
        #endregion
    }
}
