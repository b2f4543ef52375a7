/*
 * Turns configuration into printer output and holds the hotkey table helpers. GetLabelPrintItem
 * chooses one of two label layouts from SystemParas and converts each configured field position
 * into printer coordinates. It returns an ordered list of text and position pairs. PrintOrder
 * formats a sales order for the configured paper width and sends it to the current printer.
 * InitHotKey fills the shared HotKeySetting list, which GetHotKeyAction and the ShowHotkeyHelper
 * overloads then search. GetPwd builds an MD5 hex digest from the user name and password.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Controls;
using WELVOLIN.Models;
using WELVOLIN.Common;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Loger;
using WELVOLIN.Bll;
using System.Security.Cryptography;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>
        /// 获取条码打印项.
        /// </summary>
        /// <param name="strCode">代码.</param>
        /// <param name="strName">名称.</param>
        /// <param name="strAddress">地点.</param>
        /// <param name="strUnit">单位.</param>
        /// <param name="strSize">规格.</param>
        /// <param name="strLevel">等级.</param>
        /// <param name="strPrice">价格.</param>
        /// <param name="strPeople">客户.</param>
        /// <returns>条码打印项.</returns>
        public static List<KeyValuePair<string, LabelPrintItem>> GetLabelPrintItem(string strCode, string strName, string strAddress, string strUnit, string strSize, string strLevel, string strPrice, string strPeople)
        {
            // The integer ratio scales configured positions to printer units, and the fraction is
            // dropped. For example, DPI 203 gives 8 and DPI 300 gives 12. A DPI below 25 gives 0
            // and collapses every position to the origin.
            int nRatio = (int)(SystemParas.Instance.LabelPrint_DPI.ToDouble() / 25);
            List<KeyValuePair<string, LabelPrintItem>> lstRet = new List<KeyValuePair<string, LabelPrintItem>>();
            // Layout 1 is used only when the label type equals this localized string; any other
            // value falls through to layout 2.
            if (SystemParas.Instance.LabelPrint_LabelType == Strings.Get(1136))
            {
                //标签布局 1.常规
                Point pCode = SystemParas.Instance.LabelPrint_Location_Code_1.ToPoint(),
                pName = SystemParas.Instance.LabelPrint_Location_Name_1.ToPoint(),
                pAddress = SystemParas.Instance.LabelPrint_Location_Address_1.ToPoint(),
                pUnit = SystemParas.Instance.LabelPrint_Location_Unit_1.ToPoint(),
                pSize = SystemParas.Instance.LabelPrint_Location_Size_1.ToPoint(),
                pLevel = SystemParas.Instance.LabelPrint_Location_Level_1.ToPoint(),
                pBarcode = SystemParas.Instance.LabelPrint_Location_Barcode_1.ToPoint(),
                pPrice = SystemParas.Instance.LabelPrint_Location_Price_1.ToPoint(),
                pPeople = SystemParas.Instance.LabelPrint_Location_People_1.ToPoint();

                #region 常规
                // A position of (0,0) means the field is switched off, so no field can be placed
                // at the label's origin.
                if (pCode != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("代码:" + strCode, new LabelPrintItem() { X = pCode.X * nRatio, Y = pCode.Y * nRatio }));
                }

                if (pName != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("名称:" + strName, new LabelPrintItem() { X = pName.X * nRatio, Y = pName.Y * nRatio}));
                }

                if (pAddress != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("地点:" + strAddress, new LabelPrintItem() { X = pAddress.X * nRatio, Y = pAddress.Y * nRatio}));
                }

                if (pUnit != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("单位:" + strUnit, new LabelPrintItem() { X = pUnit.X * nRatio, Y = pUnit.Y * nRatio}));
                }

                if (pSize != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("规格:" + strSize, new LabelPrintItem() { X = pSize.X * nRatio, Y = pSize.Y * nRatio}));
                }

                if (pLevel != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("等级:" + strLevel, new LabelPrintItem() { X = pLevel.X * nRatio, Y = pLevel.Y * nRatio }));
                }

                if (pBarcode != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("BARCODE", new LabelPrintItem() { X = pBarcode.X * nRatio, Y = pBarcode.Y * nRatio }));
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("ITEXT: " + strCode + " / OFFSET: 8 21 / ", new LabelPrintItem() { X = (pBarcode.X + 8) * nRatio, Y = pBarcode.Y * nRatio }));
                }

                if (pPrice != Point.Empty)
                {
                    // The price is the only layout-1 field printed in double-height font.
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("价格:" + strPrice, new LabelPrintItem() { X = pPrice.X * nRatio, Y = pPrice.Y * nRatio, FontType = InstructFontType.DoubleHeight }));
                }

                if (pPeople != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("客户:" + strPeople, new LabelPrintItem() { X = pPeople.X * nRatio, Y = pPeople.Y * nRatio }));
                }
                #endregion

            }
            else
            {
                //标签布局 2.条码
                Point pCode = SystemParas.Instance.LabelPrint_Location_Code_2.ToPoint(),
               pName = SystemParas.Instance.LabelPrint_Location_Name_2.ToPoint(),
               pAddress = SystemParas.Instance.LabelPrint_Location_Address_2.ToPoint(),
               pUnit = SystemParas.Instance.LabelPrint_Location_Unit_2.ToPoint(),
               pSize = SystemParas.Instance.LabelPrint_Location_Size_2.ToPoint(),
               pLevel = SystemParas.Instance.LabelPrint_Location_Level_2.ToPoint(),
               pBarcode = SystemParas.Instance.LabelPrint_Location_Barcode_2.ToPoint(),
               pPrice = SystemParas.Instance.LabelPrint_Location_Price_2.ToPoint(),
               pPeople = SystemParas.Instance.LabelPrint_Location_People_2.ToPoint();

                #region 条码
                // Layout 2 prints bare values without captions; only price and customer keep a
                // caption.
                if (pCode != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>(strCode, new LabelPrintItem() { X = pCode.X * nRatio, Y = pCode.Y * nRatio }));
                }

                if (pName != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>(strName, new LabelPrintItem() { X = pName.X * nRatio, Y = pName.Y * nRatio }));
                }

                if (pAddress != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>(strAddress, new LabelPrintItem() { X = pAddress.X * nRatio, Y = pAddress.Y * nRatio }));
                }

                if (pUnit != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>(strUnit, new LabelPrintItem() { X = pUnit.X * nRatio, Y = pUnit.Y * nRatio }));
                }

                if (pSize != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>(strSize, new LabelPrintItem() { X = pSize.X * nRatio, Y = pSize.Y * nRatio }));
                }

                if (pLevel != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>(strLevel, new LabelPrintItem() { X = pLevel.X * nRatio, Y = pLevel.Y * nRatio }));
                }

                if (pBarcode != Point.Empty)
                {
                    // Unlike layout 1, this layout emits only the ITEXT entry at the barcode
                    // position, with no separate "BARCODE" item.
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("ITEXT: " + strCode + " / OFFSET: 8 21 / ", new LabelPrintItem() { X = pBarcode.X * nRatio, Y = pBarcode.Y * nRatio }));
                }

                if (pPrice != Point.Empty)
                {
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("价格:" + strPrice, new LabelPrintItem() { X = pPrice.X * nRatio, Y = pPrice.Y * nRatio, FontType = InstructFontType.DoubleHeight }));
                }

                if (pPeople != Point.Empty)
                {
                    // The customer caption and name go on two lines, the name 4 units lower. For
                    // example, Y=10 with ratio 8 gives 80 and 112.
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>("客户:", new LabelPrintItem() { X = pPeople.X * nRatio, Y = pPeople.Y * nRatio }));
                    lstRet.Add(new KeyValuePair<string, LabelPrintItem>(strPeople, new LabelPrintItem() { X = pPeople.X * nRatio, Y = (pPeople.Y + 4) * nRatio }));
                }
                #endregion

            }
            // Entries follow the fixed field order above. The list is empty when every position is
            // (0,0).
            return lstRet;
        }

        /// <summary>
        /// 打印销售单
        /// </summary>
        /// <param name="order">销售订单</param>
        /// <param name="strTitle">打印头部，默认 “收银单“</param>
        public static void PrintOrder(WELVOLIN_Order order, string strTitle = "收银单")
        {
            try
            {
                // When the paper size equals this localized setting, nothing is printed at all.
                if (SystemParas.Instance.Print_PaperSize != Strings.Get(2786))
                {
                    // The width passed to the formatter is 60 for one paper setting and 30 for
                    // every other enabled one.
                    int size = SystemParas.Instance.Print_PaperSize == Strings.Get(33488) ? 60 : 30;
                    var lstPrintLine = new List<KeyValuePair<string, PrintItem>>();
                    PrintFormat.GetPrintStrPart(order, lstPrintLine, size, strTitle);
                    CurrentPrinter.DoPrint(lstPrintLine);
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and reported in a message box instead of propagating, so the
                // caller's sale flow continues.
                LogFactory.FileLoger.WriteError(Strings.Get(42066), ex);
                MessageBox.Show(Strings.Get(42082));
            }
        }

        /// <summary>
        /// 每次打开销售界面都刷新一次快捷键设置
        /// </summary>
        public static void InitHotKey()
        {
            BaseBll<WELVOLIN_HotKey> bll = new Bll.BaseBll<WELVOLIN_HotKey>();
            // The whole hotkey table is reloaded on each call. If the search fails, HotKeySetting
            // keeps its previous contents.
            ExcuteResultMsg<List<WELVOLIN_HotKey>> ret = bll.Search("", null, null);
            if (ret.ResultCode == ResultCode.Successful)
            {
                HotKeySetting = ret.Result;
            }
        }

        /// <summary>
        /// 根据输入按键返回动作
        /// </summary>
        public static string GetHotKeyAction(string strFrom, string strHotKey)
        {
            // A blank key returns empty before the table is searched.
            if (String.IsNullOrWhiteSpace(strHotKey))
                return string.Empty;
            // A match needs both the key and the form name. If several rows match, the first in
            // the list wins.
            WELVOLIN_HotKey obj = HotKeySetting.Find(o => o.KeyValue == strHotKey && o.FrmName == strFrom);
            if (obj != null)
                return obj.ActionKey;
            return string.Empty;
        }

        /// <summary>
        /// MD5加密密码
        /// </summary>
        public static string GetPwd(string strU, string strP)
        {
            //==============================================
            // strU: 用户名
            // strP: 密码
            //==============================================
            string strPWD;
            MD5 md5 = MD5.Create();
            // User name and password are wrapped between fixed prefix, separator and suffix
            // strings before hashing, so changing any of those parts changes every stored hash.
            strPWD = string.Concat("HZCXERP=", strU, Strings.Get(2396), strP, Strings.Get(42166));
            byte[] t = md5.ComputeHash(Encoding.ASCII.GetBytes(strPWD));
            StringBuilder sb = new StringBuilder(32);
            for (int i = 0; i < t.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, so 0x0a gives "0a" and the 16-byte
                // hash gives 32 characters.
                sb.Append(t[i].ToString("x").PadLeft(2, '0'));
            }
            return sb.ToString();
        }

    }
}
