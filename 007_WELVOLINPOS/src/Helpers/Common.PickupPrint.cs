/*
 * Builds and prints a pickup slip for an order, and starts or signals the background threads that
 * update logs, upload orders and upload shift records. The print method turns the order and the
 * printer settings into an ordered list of text entries with widths and alignments, then gives the
 * list to the shared CurrentPrinter. If printing fails, it shows an error tip on FrmMain. The
 * thread methods share static flags and objects that have a Set method: Stop methods set a flag to
 * true before calling Set, Start methods only call Set, and the launch methods clear the flag
 * before creating a thread.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using WELVOLIN.Utils;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        #region 打印取货单

        /// <summary>
        /// 打印取货单
        /// </summary>
        public static void PrintPickUpGoodsOrder(List<WOrderGoodsEntity> lst,
            String strOrderNo,
            String strTime, String strName="",
            String strRemark = "",string strPickUpTime="")
        {
            // The method does nothing at all unless the use-printer setting converts to true;
            // nothing is built and nothing is printed.
            if (SystemParas.Instance.Operation_UsePrinter.ToBool())
            {
                List<KeyValuePair<String, PrintItem>> lstPrintList = new List<KeyValuePair<string, PrintItem>>();
                // Only the exact string "USB" selects driver printing; any other value, including
                // empty, selects instruction mode.
                var printType = SystemParas.Instance.Print_PrintType == "USB" ? PrinterType.Drive : PrinterType.Instruct;
                int paperSize = SystemParas.Instance.Print_PaperSize.ToInt();
                // Any paper size other than 58, including an unparsable one, is treated as the
                // wider paper with 40 characters per line.
                int maxCharLen = paperSize == 58 ? 32 : 40;
                // Driver printing takes two characters off the name column below; instruction mode
                // keeps the full width.
                int offset = printType == PrinterType.Drive ? 2 : 0;

                // When a pickup time is given, two tab characters follow the pickup-number label.
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("取餐号："+(strPickUpTime.IsNullOrEmpty()?"":"\t\t"), printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Middle));
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("", printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Middle));
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("单号：" + strOrderNo, printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left));
                // The customer-name line is printed only when a name is passed.
                if (!String.IsNullOrEmpty(strName))
                {
                    lstPrintList.Add(PrinterCommon.GetPrintKeyValue("客户姓名：" + strName, printType, maxCharLen,
                                InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left));
                }
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("打印时间：" + strTime, printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left));
                // The requested pickup time line appears only when one is passed, matching the
                // tabs added to the first line.
                if (!strPickUpTime.IsNullOrEmpty())
                {
                    lstPrintList.Add(PrinterCommon.GetPrintKeyValue("指定取餐时间：" + strPickUpTime, printType, maxCharLen,
                                InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left));
                }
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("", printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Middle));
                
                // The header row is passed to the printer as one full-width string; long text is
                // handled with the NewLine mode.
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("序号 品名-规格          数量    单价", printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.NewLine));
                // Quantity and total column widths come from separate 58 and 80 settings, chosen
                // the same way as maxCharLen.
                int numCol = paperSize == 58 ? SystemParas.Instance.Print_Columon_NumWidth_58.ToInt() : SystemParas.Instance.Print_Columon_NumWidth_80.ToInt();
                int subCol = paperSize == 58 ? SystemParas.Instance.Print_Columon_SubWidth_58.ToInt() : SystemParas.Instance.Print_Columon_SubWidth_80.ToInt();

                // The name column takes whatever the line width leaves. For example, 80 mm paper
                // with numCol 6 and subCol 8 gives 40 - 6 - 8 = 26, and driver mode then reduces
                // this to 24. Column settings that add up to more than the line width make this
                // negative.
                int recordForMaxCharLen = paperSize == 58 ? 32 - numCol - subCol : 40 - numCol - subCol;
                recordForMaxCharLen -= offset;

                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("这里这里这里这里这里这里这里啊啊啊啊价格", printType, recordForMaxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, false, false, AlignmentType.Middle, SuperLongSubType.Right));
                // Each row is three entries with widths recordForMaxCharLen, numCol and subCol.
                // Only the last entry passes true for the first boolean, the same pattern the item
                // rows use.
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("数量", printType, numCol,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, false, false, AlignmentType.Right, SuperLongSubType.Right));
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("总价", printType, subCol,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Right));
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("标志", printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.NewLine));
                for (int i = 0; i < lst.Count; i++)
                {
                    // Builds text such as "1  Tea（Large）". The fullwidth brackets are added only
                    // when Unit is non-empty, and the row number starts at 1.
                    lstPrintList.Add(PrinterCommon.GetPrintKeyValue((i + 1) + "  " + lst[i].Name + (lst[i].Unit.IsNullOrEmpty() ? "" : "（" + lst[i].Unit + "）"),
                            printType, recordForMaxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, false, false, AlignmentType.Left));
                    // Count and Money are printed with plain ToString, right-aligned in their
                    // columns.
                    lstPrintList.Add(PrinterCommon.GetPrintKeyValue(lst[i].Count.ToString(), printType, numCol,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, false, false, AlignmentType.Right, SuperLongSubType.Right));
                    lstPrintList.Add(PrinterCommon.GetPrintKeyValue(lst[i].Money.ToString(), printType, subCol,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Right, SuperLongSubType.Right));
                }
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("", printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.NewLine));
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("", printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Middle));

                // The total adds up Count over all items, so an empty list prints 0. A null list
                // would already have failed in the loop above.
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("合   计: " + lst.Sum(p => p.Count).ToString() + "      件", printType, maxCharLen,
                           InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left, SuperLongSubType.NewLine));
                // The remark and the blank line before it are added only for a non-empty remark.
                if (!String.IsNullOrEmpty(strRemark))
                {
                    lstPrintList.Add(PrinterCommon.GetPrintKeyValue("", printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Middle));
                    lstPrintList.Add(PrinterCommon.GetPrintKeyValue("备注：" + strRemark, printType, maxCharLen,
                               InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Left));
                }

                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("", printType, maxCharLen,
                            InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Middle));
                lstPrintList.Add(PrinterCommon.GetPrintKeyValue("", printType, maxCharLen,
                           InstructFontType.Normal, null, 10, PrintFontColor.BlackFont, true, false, AlignmentType.Middle));

                // The printer is created lazily on first use, and after that the shared instance
                // is reused.
                if (CurrentPrinter == null)
                {
                    InitPrinter();
                }
                // The number of copies comes from the 58 count setting only when the raw
                // paper-size string is exactly "58"; every other value uses the 80 count.
                if (!CurrentPrinter.DoPrint(lstPrintList, SystemParas.Instance.Print_PaperSize == "58"?SystemParas.Instance.Print_PrintCount_58.ToInt(): SystemParas.Instance.Print_PrintCount_80.ToInt()))
                {
                    // The error tip goes through FrmMain.ThreadInvokerControl when called off the
                    // UI thread, because this method can run on a background thread.
                    if (FrmMain.InvokeRequired)
                        FrmMain.ThreadInvokerControl(() =>
                        {
                            // The message appends the printer's own error description from its
                            // state.
                            FrmTips.ShowTipsError(FrmMain, "打印失败，请检查打印机是否正常连接！"+CurrentPrinter.CurrentPrinter.PrinterState.ErrorDescription);
                        }
                         );
                    else
                        FrmTips.ShowTipsError(FrmMain, "打印失败，请检查打印机是否正常连接！" + CurrentPrinter.CurrentPrinter.PrinterState.ErrorDescription);
                }
            }
        }

        #endregion
        #region 更新日志
        
        /// <summary>
        /// 结束更新日志
        /// </summary>
        public static void StopUpdateLog()
        {
            // Setting the flag before calling Set means that code woken by Set already sees the
            // stop request.
            FAGAHNMBJJEJKBIBNEKGKFLIGCNGEBKEDNME = true;
            CAIPMEKFEJPLGNMPHBGBFMBNNLIFDDEHCFGN.Set();
        }
        public static void StartUpdateLog()
        {
            // Only calls Set; unlike StopUpdateLog, it leaves the stop flag unchanged.
            CAIPMEKFEJPLGNMPHBGBFMBNNLIFDDEHCFGN.Set();
        }
        /// <summary>
        /// 启动更新日志线程
        /// </summary>
        public static void UpdateLog()
        {
            // The stop flag is cleared before the thread starts, so a stop from an earlier run
            // does not end the new thread at once. Each call creates another thread.
            FAGAHNMBJJEJKBIBNEKGKFLIGCNGEBKEDNME = false;
            Thread t = new Thread(UpdateLogThread);
            // As a background thread, it does not keep the process alive when the application
            // exits.
            t.IsBackground = true;
            t.Name = "更新日志线程";
            t.Start();
        }
        #endregion

        #region 上传订单

        /// <summary>
        /// 停止上传订单
        /// </summary>
        public static void StopUploadOrder()
        {
            // The flag is set before Set for the same reason as in StopUpdateLog.
            AJLEMJBBOKAJDBCIGKMJLFNLIBDJDAHMPAFN = true;
            ILNJHKLJEFBKKNCBEMGFGHKEKAMKANCKCPOC.Set();
        }

        public static void StartUploadOrder()
        {
            // Calls Set without clearing the stop flag, so it has no effect on the flag after
            // StopUploadOrder.
            ILNJHKLJEFBKKNCBEMGFGHKEKAMKANCKCPOC.Set();
        }
        /// <summary>
        /// 上传订单
        /// </summary>
        public static void UploadOrder()
        {
            // The stop flag is cleared before a new upload thread is created, and there is no
            // check for one already running.
            AJLEMJBBOKAJDBCIGKMJLFNLIBDJDAHMPAFN = false;
            Thread t = new Thread(UploadOrdererThread);
            t.IsBackground = true;
            t.Name = "更新线程";
            t.Start();
        }
        #endregion

        #region 更新交班记录
        
        public static void UpdateShifts()
        {
            // Only the first call starts the shift-upload thread. The flag is set and never
            // cleared here, so every later call only calls Set on the other shared object.
            if (!EFMFNCLLKNMBBOKCABAEPAJKDCCOFBPBDNPF)
            {
                EFMFNCLLKNMBBOKCABAEPAJKDCCOFBPBDNPF = true;
                Thread thread = new Thread(UpdateShiftsThread);
                thread.IsBackground = true;
                thread.Name = "交班记录实时上传线程";
                thread.Start();
            }
            else
            {
                FJCNCDLEIDONIENENPKFDNIFGPPAONLEDBGA.Set();
            }
        }

        #endregion

    }
}
