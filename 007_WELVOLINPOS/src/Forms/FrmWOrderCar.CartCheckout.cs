/*
 * Runs the cart-and-checkout side of the order form: typed input or search adds cart items, and
 * payment saves and prints the order. AddGoods builds the order on first use, turns each cart item
 * into an order detail, adds it to the shared cart list and then calls Calculation, which
 * recomputes the totals and writes them to the labels. btnPay_BtnClick saves the order, updates
 * the order's status, prints a receipt and closes the form. FrmWOrderCar_Load binds the pager to
 * the same cart list, so it must run before items are added.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Utils;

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
            // The order is created lazily on the first added item, with one pay entry for the
            // amount already paid; btnPay_BtnClick later writes change into that entry as
            // LstPays[0].
            if (m_currentOrder == null)
            {
                m_currentOrder = new WELVOLIN_Order();
                m_currentOrder.Identify = WELVOLIN.Models.DBOperationType.Insert;
                m_currentOrder.OrderID = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.orderId;
                m_currentOrder.CreateUserID = WELVOLIN.POS.Helpers.Common.LoginUser.UserPhone;
                m_currentOrder.CreateUserName = WELVOLIN.POS.Helpers.Common.LoginUser.UseName;
                m_currentOrder.Owner = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.storeId;
                m_currentOrder.ActualMoney = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney;
                WELVOLIN_Order_PayList payItem = new WELVOLIN_Order_PayList();
                payItem.ActualMoney = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney;
                payItem.PayChannel = 3744.ToString();
                m_currentOrder.LstPays.Add(payItem);
            }
            // When a detail is passed in, it is reused as is: it is neither rebuilt nor added to
            // LstDetails again, and only its link to the cart item is set below.
            bool isAddOrder = orderDetail == null;
            if (isAddOrder)
            {
                orderDetail = new WELVOLIN_Order_Detail();
                orderDetail.DetailID = WELVOLIN.Utils.ID.IdWorker.Instance.nextId().ToString();
                orderDetail.OrderID = m_currentOrder.OrderID;//订单详细表的订单号
                // ItemSort is 1-based in insertion order, so with three details already present
                // the new one gets 4.
                orderDetail.ItemSort = m_currentOrder.LstDetails.Count + 1;//订单详细ID
                orderDetail.GoodsCode = goods.barcode;
                orderDetail.GoodsId = goods.goodsCode;
                orderDetail.GoodsName = goods.goodsName;
                orderDetail.GoodsUnit = goods.unit;
                orderDetail.GoodsPrice = goods.price.ToDecimal();//使用DPrice代替零售价
                orderDetail.ActualPrice = goods.actualIncome.ToDecimal();
                orderDetail.GoodsMoney = goods.actualIncome.ToDecimal();
                // Discount is the per-unit gap between list price and actual price; for example, a
                // price of 12 and an actual income of 10 give 2.
                orderDetail.Discount = goods.price.ToDecimal() - goods.actualIncome.ToDecimal();
                orderDetail.SaleNum = goods.goodscount;
                orderDetail.Identify = WELVOLIN.Models.DBOperationType.Insert;
            }
            // When the cart item carries no loaded product, such as the fixed item built in
            // txtSearch_SearchClick with Goods set to null, the product is fetched by goodsCode.
            if (goods.Goods is WELVOLIN_Goods)
            {
                orderDetail.Goods = (WELVOLIN_Goods)goods.Goods;
            }
            else//开始没有从数据库查出来的商品(因为查询库存)
            {
                orderDetail.Goods = FCLGKJDBFHAPHFPPLNKIHIGDENLAKLLNLACK.SelectEntity(goods.goodsCode.ToString());
            }
            // From here on the cart item points to its order detail instead of the product and
            // carries the detail's ID, by which a quantity change finds the detail.
            goods.Goods = orderDetail;
            goods.SourceData = orderDetail.DetailID;
            if (isAddOrder)
            {
                m_currentOrder.LstDetails.Add(orderDetail);
            }
            NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Add(goods);//把前台数据放入全局列表中
            // Moves the pager so that the last page-full is shown and the new item is visible.
            // With PageSize 5 and 7 items, StartIndex becomes 2, showing items 2 to 6.
            if (NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count > OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize)
            {
                NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count - OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize;
            }
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Reload();
            // Totals are recomputed before the selection step, so the labels already include the
            // new item.
            Calculation();
            foreach (UCShopingCartItemLine item in OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
            {
                // The last element of the cart control's source is the item just added, and its
                // line is selected.
                if (item.DataSource == OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count - 1])
                {
                    OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(item);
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
                // The delegate is built once, cached in the field, and reused on later calls; it
                // runs on every cart item before the order totals are computed.
                MILHAGECDJLBKFALCDHKNIKKNKHNJNGLDNCM = new Action<ShopingCartItemEntity>(ff);
            }
            lstItems.ForEach(MILHAGECDJLBKFALCDHKNIKKNKHNJNGLDNCM);
            WELVOLIN.Common.Business.Bill.OrderCalculation(m_currentOrder);
            // With no order yet, the labels are reset instead of read from the order.
            if (m_currentOrder == null)
            {
                ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF.Text = 24.ToString();
                AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN.Text = (0).ToString();
                OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI.Text = (0).ToString();
                LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA.Text = (0).ToString();
                return;
            }

            ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF.Text = m_currentOrder.GoodCount.ToString(12.ToString());
            AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN.Text = m_currentOrder.OrderMoney.ToString((0).ToString());
            OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI.Text = m_currentOrder.OrderMoneyDpay.ToString((0).ToString());
            LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA.Text = m_currentOrder.ReceivableMoney.ToString((0).ToString());
            // Shows the receivable amount minus the amount already paid; for example, 30
            // receivable and 50 paid shows -20.
            CCAKPBPPJIMIGBKPBAFHLMJKNEFPMHPIBHKB.Text = (m_currentOrder.ReceivableMoney - FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney).ToString((0).ToString());
        }
        #endregion  计算价格
        #region   查询商品
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtSearch_SearchClick(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText.Trim()))
            {
                return;
            }
            // Numeric input below 10000, or equal to one specific value, is taken as a price
            // rather than a code. For example, "25" adds the fixed item at 25, while "6901234"
            // goes to Search.
            if (IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText.Trim().IsNumeric()
                && (IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText.ToDecimal() < 10000M || IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText.Trim() == 3756.ToString()))
            {
                ShopingCartItemEntity good = new ShopingCartItemEntity();
                good.barcode = "0013849326375";
                good.goodsCode = "0013849326375";
                good.goodsName = "蓝营修正液12支";
                good.goodscount = 1M;
                good.unit = "";
                good.price = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText.ToDecimal().ToString((0).ToString());
                good.actualIncome = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText.ToDecimal().ToString((0).ToString());
                good.memberPrice = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText.ToDecimal().ToString((0).ToString());
                // Stores the item's 1-based position in the cart list.
                good.lastInPrice = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count + 1;
                good.Goods = null;
                AddGoods(good);
            }
            else
            {
                Search(IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText.Trim());
            }
            // The box is cleared after either path, so the next scan starts empty.
            IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.InputText = "";
        }
        #endregion  查询商品
        #region  支付
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPay_BtnClick(object sender, EventArgs e)
        {
            WELVOLIN.POS.Helpers.API_BaseEntity baseEntity;
            // Payment needs an order with at least one detail; otherwise a warning is shown and
            // nothing is saved.
            if (m_currentOrder == null || m_currentOrder.LstDetails.Count <= 0)
            {
                FrmTips.ShowTipsWarning(this, 3812.ToString());
                return;
            }
            //判断钱是否支付足够
            if (FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney > m_currentOrder.ReceivableMoney)
            {
                // Change is recorded only when the paid amount exceeds the receivable; for
                // example, 50 paid on 42 receivable gives 8.
                m_currentOrder.LstPays[0].GiveChange = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.payMoney - m_currentOrder.ReceivableMoney;
            }
            // The receivable is parsed back from the label text written by Calculation, so the
            // saved value is the displayed one.
            baseEntity = HZCXBLL.InsertWelvolinOrder(m_currentOrder, LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA.Text.ToDecimal());
            if (baseEntity.code != "200")
            {
                FrmTips.ShowTipsError(this, "添加失败，请检查数据库。" + baseEntity.msg);
                return;
            }
            // This runs only after the insert succeeded. If it fails, the method returns with the
            // order already inserted and the form left open.
            baseEntity = HZCXBLL.UpdateWOrderStatus(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.orderId, WELVOLIN.POS.Helpers.APIWOrderStatusPOS.deliver);
            if (baseEntity.code != "200")
            {
                FrmTips.ShowTipsError(this, "添加失败，请检查数据库。" + baseEntity.msg);
                return;
            }
            WELVOLIN.Common.Loger.LogFactory.DBLoger.Write("添加：" + FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.orderId, "base.R !=200", WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);
            // These remark changes come after the insert call has returned, so only the print call
            // below sees them.
            if (!string.IsNullOrEmpty(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.remark))
            {
                m_currentOrder.OrderRemark = FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.remark;
            }
            if (!string.IsNullOrEmpty(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.taxNo))
            {
                // The invoice title and tax number are appended to any remark already set.
                m_currentOrder.OrderRemark = string.Concat(new string[] { m_currentOrder.OrderRemark, 3876.ToString(), FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.invoiceTitle, 3892.ToString(), FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.taxNo, 1130.ToString() });
            }
            // The print label gets a suffix only when a tax number is present.
            WELVOLIN.POS.Helpers.Common.PrintOrder(m_currentOrder, "打印" + (string.IsNullOrEmpty(FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD.taxNo) ? "" : "小票"));
            // Setting DialogResult to OK lets the caller tell a completed payment from a plain
            // close.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion  支付        
        #endregion  事件处理


        #region 打开购物车窗口
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FrmWOrderCar_Load(object sender, EventArgs e)
        {
            // The cart control and the pager handlers are attached here. The pager is given the
            // same list that AddGoods appends to, and the cart control's page size, so that the
            // StartIndex arithmetic in AddGoods matches what the cart shows.
            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SourceChanged += new System.EventHandler(this.ucShopingCart1_SourceChanged);
            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.InitItems();
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.ShowChanged += new WELVOLIN.Controls.Controls.UCPagerControl.PageClickEvent(this.ucPagerControl1_ShowChanged);
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Source = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK;
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.PageSize = OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize;
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = 0;
        }
        #endregion
    }
}
