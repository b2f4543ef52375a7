/*
 * Builds the content of a sales receipt as a list of formatted print cells and returns it as JSON.
 * GetPrintStrFormat fits one string into a column: it wraps or cuts text that is too long, then
 * pads whatever fits to the requested alignment. GetPrintStrPart clears the caller's list and
 * fills it section by section: header, order info, item table, totals, payments, member line,
 * remark, footer, barcode and trailing blank cells. Each cell comes from
 * PrinterCommon.GetPrintKeyValue, and every layout switch and column width is read from
 * SystemParas.Instance, using the _58 setting when the paper width is 58 and the _80 setting
 * otherwise. When no order is passed, fixed sample values fill every section so the layout can be
 * printed without real data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELVOLIN.Common.Sys;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using WELVOLIN.Utils.ID;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 拼接打印字符串
    /// </summary>
    public class PrintFormat
    {
        /// <summary>
        /// Passed unchanged as the same argument position of every GetPrintKeyValue call below, so
        /// changing it affects every cell of the receipt.
        /// </summary>
        private const int MulitWidth = 10;

        /// <summary>
        /// 格式化打印输出
        /// 处理字符串左对齐/右对齐/居中/处理打印机超长行
        /// </summary>
        /// <param name="strPrint">打印内容</param>
        /// <param name="formatType">类型：小票/驱动</param>
        /// <param name="ItemWidth">列款</param>
        /// <param name="sAlignment">对齐方式</param>
        /// <param name="sOverFlag">超长行方式</param>
        /// <returns></returns>
        public static string GetPrintStrFormat(string strPrint, PrinterType formatType, int ItemWidth, AlignmentType sAlignment = AlignmentType.Left, SuperLongSubType sOverFlag = SuperLongSubType.Not)
        {
            // Collects the leading segments produced in NewLine mode. It stays empty in every
            // other mode, so the return value is then just the formatted strPrint.
            string result = string.Empty;
            // Overflow handling runs only when LengthEx exceeds the column width. With
            // SuperLongSubType.Not an over-long string passes through unchanged, and because the
            // later fit check also fails, it is returned without padding.
            if (strPrint.LengthEx() > ItemWidth)
            {
                switch (sOverFlag)
                {
                    // SplitPadString(ItemWidth) breaks the text into segments. Every segment
                    // except the last goes into result, each followed by the output of a recursive
                    // call that formats an empty string at width 0 with Left alignment. The last
                    // segment replaces strPrint so it still gets aligned below.
                    case SuperLongSubType.NewLine://如果超长换行,行内会按照格式对齐
                        List<string> lstStrPrint = strPrint.SplitPadString(ItemWidth);
                        foreach (string strpad in lstStrPrint)
                        {
                            // The position check singles out the last segment, which is the only
                            // one handed on to the alignment step.
                            if (lstStrPrint.IndexOf(strpad) != lstStrPrint.Count - 1)
                                result += strpad + PrintFormat.GetPrintStrFormat("", formatType, 0, AlignmentType.Left, SuperLongSubType.Left);
                            else
                                strPrint = strpad;
                        }
                        break;
                    case SuperLongSubType.Left://截取左
                        // Left and Right hand the string to CutSubStringLeft and CutSubStringRight
                        // with the column width. Any other flag leaves the string as it is.
                        strPrint = (strPrint as string).CutSubStringLeft(ItemWidth);
                        break;
                    case SuperLongSubType.Right:
                        strPrint = (strPrint as string).CutSubStringRight(ItemWidth);
                        break;
                }
            }
            // Alignment is applied only when the text now fits. For a NewLine split that means the
            // last segment, and for a cut the shortened string. Left pads on the right so the text
            // starts at the column edge, Right pads on the left, and Middle uses SetStrCenter.
            if (strPrint.LengthEx() <= ItemWidth)
            {
                switch (sAlignment)
                {
                    case AlignmentType.Left:
                        strPrint = strPrint.PadRightEx(ItemWidth, ' ');
                        break;
                    case AlignmentType.Right:
                        strPrint = strPrint.PadLeftEx(ItemWidth, ' ');
                        break;
                    case AlignmentType.Middle:
                        strPrint = (strPrint as string).SetStrCenter(ItemWidth);
                        break;
                }
            }
            // The wrapped segments come first and the aligned last part ends the string.
            return result + strPrint;
        }

        /// <summary>
        /// 获取打印字符串格式
        /// </summary>
        /// <param name="order"></param>
        /// <param name="lstPrintLine"></param>
        /// <param name="intPaperWidth"></param>
        /// <param name="strTitle"></param>
        /// <returns></returns>
        public static string GetPrintStrPart(WELVOLIN_Order order, List<KeyValuePair<string, PrintItem>> lstPrintLine, int intPaperWidth = 58, string strTitle = "收银单")
        {
            // The printer kind comes from a text setting: the exact value "Usb发卡器" selects
            // UsbControl, and any other value selects Drive. For both paper widths this kind is
            // passed to every cell.
            PrinterType ptFormatType = SystemParas.Instance.Print_PrintType == "Usb发卡器" ? PrinterType.UsbControl : PrinterType.Drive;
            // The caller's list is emptied and reused as the output buffer. After the call it
            // holds exactly the items that were serialized into the returned JSON.
            lstPrintLine.Clear();
            // Paper width 58 gives a 32-character line. Any other value, not only 80, gives 40 and
            // also selects the _80 settings in every later "== 58" check.
            int ItemWidth = intPaperWidth == 58 ? 32 : 40;//纸张宽度(小票--单行)
            // For Drive output, 2 is subtracted from the first cell of multi-cell rows: item name,
            // pay type, and the left half of the totals. For UsbControl nothing is subtracted.
            int walkWidth = ptFormatType == PrinterType.Drive ? 2 : 0;

            #region Title
            // The main title, the strTitle line and the shop name are each added only when not
            // blank. Each is centered over the full line and wraps when too long.
            string strTickTitle = intPaperWidth == 58 ? SystemParas.Instance.Print_TicketTitle_58 : SystemParas.Instance.Print_TicketTitle_80;
            if (!string.IsNullOrWhiteSpace(strTickTitle))//主抬头
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(strTickTitle.Trim(), ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            }
            if (!string.IsNullOrWhiteSpace(strTitle))
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(strTitle, ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            }
            string strShopName = intPaperWidth == 58 ? SystemParas.Instance.Print_ShopName_58 : SystemParas.Instance.Print_ShopName_80;//副抬头
            if (!string.IsNullOrWhiteSpace(strShopName))
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(strShopName.Trim(), ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            }
            // An empty centered cell separates the header from the order information.
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            #endregion

            #region 小票单据头
            // Without an order, a new IdWorker id stands in as the order number. The same orderId
            // is reused for the barcode cell near the end, so both always match.
            string orderId = order == null ? IdWorker.Instance.nextId().ToString() : order.OrderID;//订单号
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("订单号:" + orderId, ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.NewLine));
            //退货单编号
            string sourceorder = order == null ? "" : order.ReturnSourceOrder;
            // The return-source line appears only for orders that carry a non-empty
            // ReturnSourceOrder. The sample layout never shows it.
            if (!string.IsNullOrEmpty(sourceorder))
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("原(源)单号:" + sourceorder, ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.NewLine));
            }
            // In sample mode phone holds the literal "手机号:", so the member line reads "会员卡号:手机号:".
            // With a real order, an empty VipPhone skips the line.
            string phone = order == null ? "手机号:" : order.VipPhone;
            if (!string.IsNullOrEmpty(phone))
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("会员卡号:" + phone, ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            }

            // Switch settings are stored as strings and converted with ToBool. The same pattern is
            // used for every print switch below.
            bool printSales = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_PrintSales_58).ToBool() : ((string)SystemParas.Instance.Print_PrintSales_80).ToBool();
            if (printSales)
            {
                string staffName = order == null ? "" : order.CreateUserName;//导购
                // The salesperson line, and the time line after it, use a fixed width of 40 rather
                // than ItemWidth, even when ItemWidth is 32 on 58 mm paper.
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("导购员:" + staffName, ptFormatType, 40, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            }
            string strTime = order == null ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : order.CreateTime;
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("时间:" + strTime, ptFormatType, 40, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            // A full-width "商品名称" cell that is cut rather than wrapped. The same cell is added
            // again before the item rows and again before the totals.
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("商品名称", ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Right));

            // Name column width is the configured value minus walkWidth. For example, a setting of
            // 16 on a Drive printer gives 14. This width is used for the "项数" header cell, each
            // item name and the goods-code cell.
            int nameColWidth = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_Columon_GoodsNameWidth_58).ToInt() : ((string)SystemParas.Instance.Print_Columon_GoodsNameWidth_80).ToInt();//名称列宽
            nameColWidth = nameColWidth - walkWidth;
            // 打印表头列名
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("项数", ptFormatType, nameColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Middle, SuperLongSubType.Not));

            // The price and quantity widths are read even when the column is switched off, but a
            // header cell is added only when its switch is on. Item rows follow the same switches,
            // so headers and values stay aligned.
            bool printItemPrice = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_Item_Price_58).ToBool() : ((string)SystemParas.Instance.Print_Item_Price_80).ToBool();
            int priceColWidth = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_Columon_PriceWidth_58).ToInt() : ((string)SystemParas.Instance.Print_Columon_PriceWidth_80).ToInt();//单价列宽
            if (printItemPrice)
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("折后价", ptFormatType, priceColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Right, SuperLongSubType.Not));
            }

            bool printItemNum = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_Item_Num_58).ToBool() : ((string)SystemParas.Instance.Print_Item_Num_80).ToBool();
            int numColWidth = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_Columon_NumWidth_58).ToInt() : ((string)SystemParas.Instance.Print_Columon_NumWidth_80).ToInt();//数量列宽
            if (printItemNum)
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("数量", ptFormatType, numColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Right, SuperLongSubType.Not));
            }

            bool printItemSub = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_Item_Sub_58).ToBool() : ((string)SystemParas.Instance.Print_Item_Sub_80).ToBool();
            int subColWidth = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_Columon_SubWidth_58).ToInt() : ((string)SystemParas.Instance.Print_Columon_SubWidth_80).ToInt();//折扣列宽
            // Header cells before the last pass false in the flag after PrintFontColor, and the
            // last cell passes true. When the discount column is off, an empty cell of the same
            // width still closes the row with true.
            if (printItemSub)
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("折扣", ptFormatType, subColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
            }
            else
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, subColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Right));
            }

            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("商品名称", ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Right));
            bool printGoodsCode = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_PrintGoodsCode_58).ToBool() : ((string)SystemParas.Instance.Print_PrintGoodsCode_80).ToBool();
            bool printOrginPrice = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_PrintOriginalPrice_58).ToBool() : ((string)SystemParas.Instance.Print_PrintOriginalPrice_80).ToBool();

            // Sample mode prints three fixed items. Item i has price 10*(i+1), quantity i+1 and
            // line amount 10*(i+1)², so the rows show 10, 40 and 90, which sum to the 140 used for
            // the sample totals.
            if (order == null)
            {
                for (int i = 0; i < 3; i++)
                {
                    // The name cell wraps (NewLine) when it is longer than nameColWidth.
                    lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("商品" + (i + 1) + "的名称----" + i, ptFormatType, nameColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.NewLine));
                    if (printItemPrice)
                    {
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue((10 * (i + 1)).ToString("0.00"), ptFormatType, priceColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Right, SuperLongSubType.Not));
                    }
                    if (printItemNum)
                    {
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue((i + 1).ToString("0.00"), ptFormatType, numColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Right, SuperLongSubType.Not));
                    }
                    if (printItemSub)
                    {
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue((10 * (i + 1) * (i + 1)).ToString("0.00"), ptFormatType, subColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
                    }
                    else
                    {
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, subColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Right));
                    }
                    // A second line under an item is printed when the original price should be
                    // shown (price and original-price switches both on) or when goods codes are
                    // on.
                    if ((printItemPrice && printOrginPrice) || printGoodsCode)
                    {
                        if (printGoodsCode)
                        {
                            // The code cell gets the true closing flag only when no original-price
                            // cell follows it on the same line.
                            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(IdWorker.Instance.nextId().ToString(), ptFormatType, nameColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, !(printItemPrice && printOrginPrice), false, AlignmentType.Left, SuperLongSubType.Not));
                        }
                        else
                        {
                            // Without goods codes, an empty name-width cell keeps the original
                            // price under the price column.
                            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, nameColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));
                        }

                        if (printItemPrice && printOrginPrice)
                        {
                            // Sample original price is 11*(i+1), for example 33.00 for the third
                            // item.
                            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("原价" + (11 * (i + 1)).ToString("0.00"), ptFormatType, priceColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
                        }
                    }
                }
            }
            else
            {
                // Real orders produce one row group per LstDetails entry, in list order, each
                // numbered from 1.
                for (int i = 0; i < order.LstDetails.Count; i++)
                {
                    WELVOLIN_Order_Detail detail = order.LstDetails[i];
                    lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("商品" + (i + 1).ToString() + ":" + detail.GoodsName, ptFormatType, nameColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.NewLine));
                    if (printItemPrice)
                    {
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(detail.ActualPrice.ToString("0.00"), ptFormatType, priceColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Right, SuperLongSubType.Not));
                    }
                    if (printItemNum)
                    {
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(detail.SaleNum.ToString("0.00"), ptFormatType, numColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Right, SuperLongSubType.Not));
                    }
                    if (printItemSub)
                    {
                        // The line amount is GoodsMoney when it has a non-zero value, and
                        // otherwise SaleNum * ActualPrice. For example, GoodsMoney null, SaleNum 2
                        // and ActualPrice 12.5 print 25.00.
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(((detail.GoodsMoney ?? 0) == 0 ? detail.SaleNum * detail.ActualPrice : detail.GoodsMoney.Value).ToString("0.00"), ptFormatType, subColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
                    }
                    else
                    {
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, subColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Right));
                    }
                    // For real items the original price is shown only when GoodsPrice differs from
                    // ActualPrice. A discounted item therefore gets the extra line, and a
                    // full-price item gets it only if goods codes are on.
                    if ((printItemPrice && printOrginPrice && detail.GoodsPrice != detail.ActualPrice) || printGoodsCode)
                    {
                        if (printGoodsCode)
                        {
                            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(detail.GoodsCode, ptFormatType, nameColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, !(printItemPrice && printOrginPrice && detail.GoodsPrice != detail.ActualPrice), false, AlignmentType.Left, SuperLongSubType.Not));
                        }
                        else
                        {
                            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, nameColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));
                        }

                        if (printItemPrice && printOrginPrice && detail.GoodsPrice != detail.ActualPrice)
                        {
                            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("原价" + detail.GoodsPrice.ToString("0.00"), ptFormatType, priceColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
                        }
                    }
                }
            }

            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("商品名称", ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Right));
            // The piece count adds 1 for each detail whose GoodsCode is exactly 5 characters long,
            // and SaleNum for every other detail. For example, a 5-character code sold by 0.75
            // plus another item with quantity 3 gives 4.00. The sample value 6 equals 1+2+3.
            decimal ItemCountNum = order != null ? order.LstDetails.Sum(p => p.GoodsCode.Length == 5 ? 1 : p.SaleNum) : 6;// 原创商品件数这样统计
            // Totals print two per line: a left cell of ItemWidth/2 - walkWidth (false flag) and a
            // right cell of ItemWidth/2 (true flag). On 58 mm paper with Drive that is 14 + 16.
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("共" + ItemCountNum.ToString("0.00"), ptFormatType, ItemWidth / 2 - walkWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));
            decimal allPrice = order == null ? 140 : order.OrderMoney;
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("总计:" + allPrice.ToString("0.00"), ptFormatType, ItemWidth / 2, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));

            decimal DiscountPrice = order == null ? 0 : order.OrderMoneyDpay;
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("订单优惠:" + DiscountPrice.ToString("0.00"), ptFormatType, ItemWidth / 2 - walkWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));

            decimal shouldPrice = order == null ? 140 : order.ReceivableMoney;
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("应收:" + shouldPrice.ToString("0.00"), ptFormatType, ItemWidth / 2, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));

            // Amount received is the money taken minus change given. For example, 150 paid with 10
            // change gives 140.00.
            decimal PayPrice = order == null ? 140 : order.ActualMoney - order.GiveChange;
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("实收:" + PayPrice.ToString("0.00"), ptFormatType, ItemWidth / 2 - walkWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));

            // A finished order (IsFinish == 1) always shows 0. Otherwise the remainder is
            // ReceivableMoney minus the net amount received. For example, receivable 140 with 100
            // paid and no change gives 40.00.
            decimal needPay = order == null ? 0 : (order.IsFinish == 1 ? 0 : order.ReceivableMoney - (order.ActualMoney - order.GiveChange));//订单剩余付款只有这样计算才准确
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("剩余付款:" + needPay.ToString("0.00"), ptFormatType, ItemWidth / 2, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
            // A one-wide empty cell with the true flag. The same cell is added between later
            // sections and as each trailing blank.
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, 1, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            #endregion

            #region 支付方式

            // Payment rows use three widths: a label column, a pay-type column reduced by
            // walkWidth, and a money column.
            int TipsColWidth = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_PaperEnd_TipsWidth_58).ToInt() : ((string)SystemParas.Instance.Print_PaperEnd_TipsWidth_80).ToInt();
            int PayTypeColWidth = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_PaperEnd_PayTypeWidth_58).ToInt() : ((string)SystemParas.Instance.Print_PaperEnd_PayTypeWidth_80).ToInt();
            PayTypeColWidth = PayTypeColWidth - walkWidth;
            int PayTypeMoneyColWidth = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_PaperEnd_MoneyWidth_58).ToInt() : ((string)SystemParas.Instance.Print_PaperEnd_MoneyWidth_80).ToInt();
            // The "支付方式" label fills the label column only on the first payment row.
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("支付方式", ptFormatType, TipsColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));
            if (order == null)
            {
                // Sample payment: 150 cash with 10 change, which nets to the sample amount of 140.
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("现金", ptFormatType, PayTypeColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(150.ToString("0.00"), ptFormatType, PayTypeMoneyColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("找零:" + (10).ToString("0.00"), ptFormatType, ItemWidth - walkWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
            }
            else
            {
                for (int i = 0; i < order.LstPays.Count; i++)
                {
                    // From the second payment on, an empty label-width cell takes the label's
                    // place so the pay names stay in one column.
                    if (i != 0)
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, TipsColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));

                    lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(order.LstPays[i].PayTypeName, ptFormatType, PayTypeColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, false, false, AlignmentType.Left, SuperLongSubType.Not));
                    lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(order.LstPays[i].ActualMoney.ToString("0.00"), ptFormatType, PayTypeMoneyColWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));

                    // A change line is added only after payments with positive GiveChange. It is
                    // right-aligned across ItemWidth - walkWidth.
                    if (order.LstPays[i].GiveChange > 0)
                    {
                        lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("找零:" + order.LstPays[i].GiveChange.ToString("0.00"), ptFormatType, ItemWidth - walkWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Not));
                    }
                }
            }
            #endregion

            #region 会员分销
            // The points line appears in sample mode and for orders with a non-empty VipCard. The
            // amount is PayPrice rounded down with Math.Floor, so 140.60 prints as 140.00.
            bool hasVipCard = order == null || !string.IsNullOrEmpty(order.VipCard);
            if (hasVipCard)
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("本次消费可获" + Math.Floor(PayPrice).ToString("0.00"), ptFormatType, (ItemWidth), InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            }
            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, 1, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            #endregion

            #region 订单备注
            // The remark exists only for real orders. It wraps over the full width and is followed
            // by a spacer cell.
            if (order != null && !string.IsNullOrEmpty(order.OrderRemark))
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("备注:" + order.OrderRemark, ptFormatType, (ItemWidth), InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.NewLine));
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, 1, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            }
            #endregion

            #region 条码以及页脚
            // Up to five footer lines are added, each only when not blank. They are trimmed,
            // centered and wrapped like the header lines.
            string end1 = intPaperWidth == 58 ? SystemParas.Instance.Print_EndString1_58 : SystemParas.Instance.Print_EndString1_80;
            string end2 = intPaperWidth == 58 ? SystemParas.Instance.Print_EndString2_58 : SystemParas.Instance.Print_EndString2_80;
            string end3 = intPaperWidth == 58 ? SystemParas.Instance.Print_EndString3_58 : SystemParas.Instance.Print_EndString3_80;
            string end4 = intPaperWidth == 58 ? SystemParas.Instance.Print_EndString4_58 : SystemParas.Instance.Print_EndString4_80;
            string end5 = intPaperWidth == 58 ? SystemParas.Instance.Print_EndString5_58 : SystemParas.Instance.Print_EndString5_80;
            if (!string.IsNullOrWhiteSpace(end1))//页脚banner1
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(end1.Trim(), ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            }
            if (!string.IsNullOrWhiteSpace(end2))//页脚banner2
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(end2.Trim(), ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            }
            if (!string.IsNullOrWhiteSpace(end3))//页脚banner3
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(end3.Trim(), ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            }
            if (!string.IsNullOrWhiteSpace(end4))//页脚banner4
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(end4.Trim(), ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            }
            if (!string.IsNullOrWhiteSpace(end5))//页脚banner5
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(end5.Trim(), ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Middle, SuperLongSubType.NewLine));
            }

            lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, 1, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            // string.Format with escaped braces produces "{B" + orderId + "}", for example
            // "{B123}" for order 123. The cell is added only when the barcode switch is on.
            bool printOrderBarcode = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_PrintOrderBarcode_58).ToBool() : ((string)SystemParas.Instance.Print_PrintOrderBarcode_80).ToBool();
            if (printOrderBarcode)
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue(string.Format("{{B{0}}}", orderId), ptFormatType, ItemWidth, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            }
            //添加页尾空行
            int nullrowscount = intPaperWidth == 58 ? ((string)SystemParas.Instance.Print_PaperEndNullRows_58).ToInt() : ((string)SystemParas.Instance.Print_PaperEndNullRows_80).ToInt();
            // The number of trailing empty cells comes from a setting. A value of 0 or less adds
            // none.
            for (int i = 0; i < nullrowscount; i++)
            {
                lstPrintLine.Add(PrinterCommon.GetPrintKeyValue("", ptFormatType, 1, InstructFontType.Normal, "FontFamily", MulitWidth, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.Not));
            }
            #endregion

            // The same items remain in the caller's list, so the list and the returned JSON
            // describe the same receipt.
            return lstPrintLine.ToJson();
        }
    }
}
