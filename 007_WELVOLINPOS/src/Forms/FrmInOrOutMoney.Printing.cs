/*
 * Builds cash-drawer receipts for this form and sends them to the shared current printer. Both
 * Print overloads work the same way: they pick a line width and printer type from the system
 * settings, add formatted text items in print order, and pass the finished list to DoPrint. The
 * single-record overload prints one handover or takeover slip. The list overload first writes a
 * log entry, then prints a numbered ledger of deposits and withdrawals between two separator
 * rules. Neither method keeps state between calls; every value comes from the argument, the
 * logged-in user or the settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Models;
using WELVOLIN.Bll;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Common.Sys;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 出纳
    /// </summary>
    public partial class FrmInOrOutMoney : WELVOLIN.Controls.Forms.FrmWithTitle
    {
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="entity"></param>
        private void Print(WELVOLIN_InOrOutMoney entity)
        {
            // Items are appended in the exact order they should come out of the printer, so
            // reordering these calls reorders the slip.
            List<KeyValuePair<string, WELVOLIN.Common.Printer.PrintItem>> lst = new List<KeyValuePair<string, WELVOLIN.Common.Printer.PrintItem>>();
            // Default width is 40 characters; it drops to 32 only when the paper-size setting
            // converts to 58.
            int lineWidth = 40;
            WELVOLIN.Common.Printer.PrinterType printType = WELVOLIN.Common.Printer.PrinterType.Instruct;

            if (SystemParas.Instance.Print_PaperSize.ToInt() == 58)
            {
                lineWidth = 32;
            }
            if (SystemParas.Instance.Print_PrintType == "COM")
            {
                printType = WELVOLIN.Common.Printer.PrinterType.Instruct;
            }

            // Centered title: an InOrOut of 1 prints "交班", and any other value, such as 0 or 2,
            // prints "接班".
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue((entity.InOrOut == 1 ? "交班" : "接班"),
          printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Middle, WELVOLIN.Common.Printer.SuperLongSubType.NewLine));
            // Blank spacer line; it passes a fixed width of 40 rather than lineWidth, as every
            // empty item in this file does.
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("",
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            // Phone and cashier name come from the logged-in user, not from the record, so the
            // slip shows whoever is printing it.
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue(string.Format("手机号：{0}  收银员：{1}", Helpers.Common.LoginUser.UserPhone, Helpers.Common.LoginUser.UseName),
          printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            // ChangeTime is appended in whatever default string form its type produces, with no
            // explicit format.
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("交班时间：" + entity.ChangeTime,
           printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
           WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            // The "#0.0" format keeps at least one integer digit and one decimal, so 100 prints as
            // "100.0" and 12.34 as "12.3".
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("交班金额："+entity.ChangeMoney.ToString("#0.0"),
       printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
       WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            // This is the only body line using the NewLine sub-type, so a long remark takes a
            // different overflow path from the other lines; a null remark leaves just the label.
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("交班备注："+entity.Remark,
                      printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
                      WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.NewLine));
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("",
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            // The dash rule is 32 characters long, which matches the narrow line width, and it
            // uses the Right sub-type like the ledger's rules.
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("--------------------------------",
           printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
           WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Right));
            // Three empty items follow the rule, giving blank lines at the bottom of the slip.
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("",
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("",
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            lst.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("",
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));

            // Output goes to whichever printer the shared helper holds at the moment of the call;
            // the second argument is passed as 1 here and in the list overload.
            WELVOLIN.Common.Printer.IPrinter printer = Helpers.Common.CurrentPrinter;
            printer.DoPrint(lst,1);
            return;
        }

        /// <summary>
        /// 打印出纳流水
        /// </summary>
        /// <param name="lst"></param>
        private void Print(List<WELVOLIN_InOrOutMoney> lst)
        {
            // The log entry is written before any item is built, so it is recorded even if a later
            // conversion or the printer call throws.
            WELVOLIN.Common.Loger.LogFactory.DBLoger.Write("打印出纳流水", "打印", Helpers.Common.LoginUser.UseName, null);

            List<KeyValuePair<string, WELVOLIN.Common.Printer.PrintItem>> items = new List<KeyValuePair<string, WELVOLIN.Common.Printer.PrintItem>>();
            int lineWidth = 40;
            WELVOLIN.Common.Printer.PrinterType printType = WELVOLIN.Common.Printer.PrinterType.Instruct;

            // Same width and type selection as the single-record overload, so both slips follow
            // the same settings.
            if (SystemParas.Instance.Print_PaperSize.ToInt() == 58)
            {
                lineWidth = 32;
            }
            if (SystemParas.Instance.Print_PrintType == "COM")
            {
                printType = WELVOLIN.Common.Printer.PrinterType.Instruct;
            }

            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("出纳流水",
          printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Middle, WELVOLIN.Common.Printer.SuperLongSubType.NewLine));
            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("",
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            // Unlike the single-record slip, this user line passes a fixed width of 40 instead of
            // lineWidth.
            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue(string.Format("手机号：{0}  收银员：{1}", Helpers.Common.LoginUser.UserPhone, Helpers.Common.LoginUser.UseName),
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            // The stamp is the current clock at print time, not the time of any entry.
            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue(string.Format("打印时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            // Opening rule; the ledger body sits between this and the matching rule after the
            // loop.
            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("================================",
          printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Right));

            // Entries print in list order, numbered from 1, so the caller's ordering decides the
            // ledger order.
            for (int i = 0; i < lst.Count; i++)
            {
                WELVOLIN_InOrOutMoney item = lst[i];
                // Amount part of a row: number, then "存入" when InOrOut is 1 and "取出" otherwise,
                // then the amount. Its width is lineWidth minus 12 and it differs from the other
                // items in passing false as the first flag. With lineWidth 32 this is 20
                // characters plus the 12-wide time item, 32 in total; with 40 it is 28 plus 12.
                items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue(string.Format("{0}、{1}：{2}", (i + 1).ToString(), (item.InOrOut == 1 ? "存入" : "取出"), item.ChangeMoney.ToString("#0.0")),
              printType, lineWidth - 12, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, false, false,
              WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
                // Time column of the row, 12 wide, showing only hours, minutes and seconds. A
                // ChangeTime that Convert.ToDateTime cannot convert throws here and stops the
                // print before DoPrint is reached.
                items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue(Convert.ToDateTime(item.ChangeTime).ToString("HH:mm:ss"),
              printType, 12, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
              WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
                // Null or empty remarks are skipped, so entries without a remark take two items
                // and entries with one take three.
                if (!string.IsNullOrEmpty(item.Remark))
                {
                    items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("备注：" + item.Remark,
                  printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
                  WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
                }
            }

            // Closing rule and footer are always added, so an empty list still prints a header,
            // two rules and the footer with no rows between them.
            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("================================",
          printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Right));
            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("出纳流水结束",
          printType, lineWidth, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Middle, WELVOLIN.Common.Printer.SuperLongSubType.NewLine));
            // Two empty items after the footer give trailing blank lines.
            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("",
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));
            items.Add(WELVOLIN.Common.Printer.PrinterCommon.GetPrintKeyValue("",
          printType, 40, WELVOLIN.Common.Printer.InstructFontType.Normal, "Microsoft YaHei", 10, WELVOLIN.Common.Printer.PrintFontColor.BlackFont, true, false,
          WELVOLIN.Common.Printer.AlignmentType.Left, WELVOLIN.Common.Printer.SuperLongSubType.Not));

            // The whole ledger goes to the printer in one DoPrint call, after every item has been
            // built.
            WELVOLIN.Common.Printer.IPrinter printer = Helpers.Common.CurrentPrinter;
            printer.DoPrint(items, 1);
        }
    }
}
