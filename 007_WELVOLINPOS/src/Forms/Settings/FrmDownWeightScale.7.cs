/*
 * Builds a goods slip, grouped by category, from a goods-loading result and sends it to the
 * configured printer. The result is checked first, and the method stops with a tip if loading
 * failed or returned nothing. Each item becomes a name row and a code row, with a centred category
 * heading whenever the category changes. Any exception is shown to the user and written to the
 * file log.
 */
using WELVOLIN.Bll.Goods;
using WELVOLIN.Bll.Order;
using WELVOLIN.Bll.Permission;
using WELVOLIN.Bll.Settings;
using WELVOLIN.Bll.Vipcard;
using WELVOLIN.Common.EMarket;
using WELVOLIN.Common.EMarket.Models;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.Models;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;



namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmDownWeightScale : FrmTemp1
    {
        /// <summary>
        /// 按类别打印需要下发的商品
        /// </summary>
        /// <param name="res"></param>
        private void PrintGoodsList(ExcuteResultMsg<List<WELVOLIN_Goods>> res)
        {
            // A failed load shows its error message and stops, so nothing is printed.
            if (res.Code != ResultCode.Successful)
            {
                FrmTips.ShowTipsInfo(this, "加载需要打印的商品失败：" + res.ErrorMsg);
                return;
            }
            // An empty list shows a tip instead of printing a slip that has only a heading.
            if (res.Result.Count <= 0)
            {
                FrmTips.ShowTipsInfo(this, "没有需要打印的商品！");
                return;
            }

            try
            {
                //商品条码信息
                List<KeyValuePair<string, PrintItem>> ls = new List<KeyValuePair<string, PrintItem>>();

                // The row width in characters depends on paper size: 58 mm paper gives 32, and any
                // other size gives 40.
                int lenth = SystemParas.Instance.Print_PaperSize.ToInt() == 58 ? 32 : 40;
                PrinterType pType = SystemParas.Instance.Print_PrintType == "标签打印机" ? PrinterType.EMarketBarCodePrinter : PrinterType.ReceiptPrinter;

                // Label printers lose two more columns from the name column: on 58 mm paper the
                // name gets 32 - 2 - 7 = 23 columns, against 25 on a receipt printer.
                int diff = pType == PrinterType.EMarketBarCodePrinter ? 2 : 0;

                ls.Add(PrinterCommon.GetPrintKeyValue("商品打印", pType, lenth, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, true, false, AlignmentType.Center, SuperLongSubType.Center_));
                ls.Add(PrinterCommon.GetPrintKeyValue("", pType, 40, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, true, false, AlignmentType.Left, SuperLongSubType.NoNeed));

                // Holds the category of the last heading printed; empty means no heading has been
                // printed yet.
                string category_Id = string.Empty;

                foreach (var item in res.Result)
                {
                    // A heading is added only when the Id differs from the previous item's and has
                    // a known name. Items with an unknown category fall under the previous
                    // heading, so grouping follows the order of the list.
                    if (category_Id != item.Category_Id && categoryNames.ContainsKey(item.Category_Id))
                    {
                        //如果不是第一部分并且大类别不同换行
                        if (!string.IsNullOrEmpty(category_Id))
                        {
                            ls.Add(PrinterCommon.GetPrintKeyValue("", pType, 40, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, true, false, AlignmentType.Left, SuperLongSubType.NoNeed));
                        }
                        ls.Add(PrinterCommon.GetPrintKeyValue("" + categoryNames[item.Category_Id] + "", pType, lenth, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, true, false, AlignmentType.Center, SuperLongSubType.NoNeed));
                        category_Id = item.Category_Id;
                    }

                    // The name fills the width left after the 7-column code that follows on the
                    // same line.
                    ls.Add(PrinterCommon.GetPrintKeyValue(item.Name + "", pType, lenth - diff - 7, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, false, false, AlignmentType.Left, SuperLongSubType.Left_));
                    ls.Add(PrinterCommon.GetPrintKeyValue(item.Code, pType, 7, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, true, false, AlignmentType.Left, SuperLongSubType.NoNeed));
                }

                // Three blank rows end the slip after the last goods row.
                ls.Add(PrinterCommon.GetPrintKeyValue("", pType, 40, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, true, false, AlignmentType.Left, SuperLongSubType.NoNeed));
                ls.Add(PrinterCommon.GetPrintKeyValue("", pType, 40, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, true, false, AlignmentType.Left, SuperLongSubType.NoNeed));
                ls.Add(PrinterCommon.GetPrintKeyValue("", pType, 40, InstructFontType.SelfDef, "宋体", 10, PrintFontColor.Black, true, false, AlignmentType.Left, SuperLongSubType.NoNeed));

                // The rows are built either way, but they go to the printer only when printing is
                // enabled.
                if (SystemParas.Instance.Operation_UsePrinter.ToBool())
                {
                    Helpers.Common.CurrentPrinter.DoPrint(ls, 1);
                }
            }
            catch (Exception eq)
            {
                FrmTips.ShowTipsError(this, eq.Message);
                LogFactory.FileLoger.WriteError("商品打印异常", eq);
            }
        }
    }
}
