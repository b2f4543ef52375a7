/*
 * Backs the cash-printer settings control with a mouse-down handler and a large set of static
 * one-line helpers that take and return values typed as object and cast them to concrete types at
 * the point of use. The Get* setting accessors cast their argument to SystemParas, so they only
 * work on the object returned by GetSystemParas. Their raw values can be converted with
 * ToBoolValue or ToIntValue and then pushed into the UI through the Set* control helpers. Other
 * helpers fill a PrinterEntity, build a printer with PrinterFactory, show a warning on the parent
 * form, or walk a control's children through an enumerator. Every cast is a direct cast, so an
 * argument of the wrong type throws InvalidCastException, and a null target throws
 * NullReferenceException when the member is accessed.
 */
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models.Sys.System_Printers;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text.RegularExpressions;


namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        /// <summary>
        /// Moves focus to this user control itself, whichever control raised the event; the bool
        /// result of Focus is discarded, so a control that cannot take focus (hidden or disabled)
        /// leaves focus where it was. Its signature matches MouseEventHandler, so it can be
        /// registered through AddMouseDownHandler.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            FocusControl(this);
        }
        /// <summary>
        /// Makes one static call into an external class and returns nothing; it takes no arguments
        /// and uses no state of this control.
        /// </summary>
        static void InitRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.DOILGIBLMLAHEGCMPDOBECMPJCJBKDICKLBB();
        }
        /// <summary>
        /// Subscribes the handler to Leave, which fires when focus moves off the control; b must be
        /// an EventHandler, so a MouseEventHandler passed here fails the cast.
        /// </summary>
        static void AddLeaveHandler(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Leave += ((System.EventHandler)b);
        }
        /// <summary>
        /// Constant-returning helpers; they read no state.
        /// </summary>
        static bool ReturnTrue()
        {
            return true;
        }
        static bool ReturnFalse()
        {
            return false;
        }
        /// <summary>
        /// Returns the result of Control.Focus, unlike Control_MouseDown, which calls this and
        /// drops the result.
        /// </summary>
        static bool FocusControl(object a)
        {
            return ((System.Windows.Forms.Control)a).Focus();
        }
        /// <summary>
        /// On a Windows Forms timer, setting Enabled to true starts Tick events and false stops
        /// them.
        /// </summary>
        static void SetTimerEnabled(object a, bool b)
        {
            ((System.Windows.Forms.Timer)a).Enabled = b;
        }
        /// <summary>
        /// Returns the shared SystemParas instance as object; this is the value every settings
        /// getter below expects as its argument.
        /// </summary>
        static object GetSystemParas()
        {
            return SystemParas.Instance;
        }
        static object GetPrintType(object a)
        {
            return ((SystemParas)a).Print_PrintType;
        }
        /// <summary>
        /// Passes the integer to a static lookup method and returns its result unchanged, boxed as
        /// object.
        /// </summary>
        static object GetString(int a)
        {
            return GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(a);
        }
        /// <summary>
        /// Casts both sides to string, so == compares text by value (ordinal), not by reference;
        /// two nulls compare equal and null never equals a non-null string.
        /// </summary>
        static bool StringEquals(object a, object b)
        {
            return (((global::System.String)(a)) == ((global::System.String)(b)));
        }
        static void SetRadioChecked(object a, bool b)
        {
            ((global::WELVOLIN.Controls.Controls.UCRadioButton)(a)).Checked = b;
        }
        static object GetDriveName(object a)
        {
            return ((SystemParas)a).Print_DriveName;
        }
        /// <summary>
        /// The value must already be a string or null, since it is cast rather than converted; a
        /// boxed number throws InvalidCastException.
        /// </summary>
        static void SetSelectedValue(object a, object b)
        {
            ((global::WELVOLIN.Controls.Controls.UCComboBox)(a)).SelectedValue = ((global::System.String)(b));
        }
        static object GetUsbName(object a)
        {
            return ((SystemParas)a).Print_USBName;
        }
        static object GetSerialCom(object a)
        {
            return ((SystemParas)a).Print_SerialCom;
        }
        static object GetSerialBaud(object a)
        {
            return ((SystemParas)a).Print_SerialBaud;
        }
        /// <summary>
        /// Sets the combo box's free text rather than its selected value; the same string-cast rule
        /// as SetSelectedValue applies.
        /// </summary>
        static void SetTextValue(object a, object b)
        {
            ((global::WELVOLIN.Controls.Controls.UCComboBox)(a)).TextValue = ((global::System.String)(b));
        }
        static object GetNetIP(object a)
        {
            return ((SystemParas)a).Print_NetIP;
        }
        static void SetInputText(object a, object b)
        {
            ((global::WELVOLIN.Controls.Controls.UCTextBoxEx)(a)).InputText = ((global::System.String)(b));
        }
        static object GetNetPort(object a)
        {
            return ((SystemParas)a).Print_NetPort;
        }
        /// <summary>
        /// The settings getters return the raw property value boxed as object; none of them
        /// converts it, so callers pair them with ToBoolValue or ToIntValue before calling a typed
        /// setter.
        /// </summary>
        static object GetCheckState(object a)
        {
            return ((SystemParas)a).Print_CheckState;
        }
        /// <summary>
        /// Delegates to the project's Ext.ToBool extension, so how null or unparsable input is
        /// treated is decided there, not here.
        /// </summary>
        static bool ToBoolValue(object a)
        {
            return global::WELVOLIN.Utils.Ext.ToBool(a);
        }
        static void SetCheckBoxChecked(object a, bool b)
        {
            ((global::WELVOLIN.Controls.Controls.UCCheckBox)(a)).Checked = b;
        }
        static object GetCheckStateA(object a)
        {
            return ((SystemParas)a).Print_CheckStateA;
        }
        static object GetCheckStateB(object a)
        {
            return ((SystemParas)a).Print_CheckStateB;
        }
        static object GetCheckStateC(object a)
        {
            return ((SystemParas)a).Print_CheckStateC;
        }
        static object GetCuttingType(object a)
        {
            return ((SystemParas)a).Print_CuttingType;
        }
        static object GetPaperSize(object a)
        {
            return ((SystemParas)a).Print_PaperSize;
        }
        /// <summary>
        /// The getters ending in _58 and those ending in _80 form two parallel sets over the same
        /// kinds of settings (counts, flags, titles, end strings, item captions, column widths);
        /// GetItemPayName80 is listed among the _58 set but reads the _80 property.
        /// </summary>
        static object GetPaperEndNullRows58(object a)
        {
            return ((SystemParas)a).Print_PaperEndNullRows_58;
        }
        /// <summary>
        /// Like ToBoolValue, the conversion rule for null or non-numeric input lives in Ext.ToInt.
        /// </summary>
        static int ToIntValue(object a)
        {
            return global::WELVOLIN.Utils.Ext.ToInt(a);
        }
        /// <summary>
        /// Widens an int to decimal exactly, so a value such as 3 becomes 3m with no rounding; the
        /// result feeds SetNum, whose property is decimal.
        /// </summary>
        static decimal ToDecimal(int a)
        {
            return ((global::System.Decimal)(a));
        }
        /// <summary>
        /// Sets the numeric text box's Num property; pairing ToIntValue with ToDecimal turns a
        /// boxed setting into the decimal this property takes.
        /// </summary>
        static void SetNum(object a, decimal b)
        {
            ((global::WELVOLIN.Controls.Controls.UCNumTextBox)(a)).Num = ((global::System.Decimal)(b));
        }
        static object GetPrintCount58(object a)
        {
            return ((SystemParas)a).Print_PrintCount_58;
        }
        static object GetPrintGoodsCode58(object a)
        {
            return ((SystemParas)a).Print_PrintGoodsCode_58;
        }
        static object GetPrintOriginalPrice58(object a)
        {
            return ((SystemParas)a).Print_PrintOriginalPrice_58;
        }
        static object GetPrintWXOrderInfo58(object a)
        {
            return ((SystemParas)a).Print_PrintWXOrderInfo_58;
        }
        static object GetPrintOrderBarcode58(object a)
        {
            return ((SystemParas)a).Print_PrintOrderBarcode_58;
        }
        static object GetPrintSales58(object a)
        {
            return ((SystemParas)a).Print_PrintSales_58;
        }
        static object GetTicketTitle58(object a)
        {
            return ((SystemParas)a).Print_TicketTitle_58;
        }
        static object GetShopName58(object a)
        {
            return ((SystemParas)a).Print_ShopName_58;
        }
        static object GetEndString1_58(object a)
        {
            return ((SystemParas)a).Print_EndString1_58;
        }
        static object GetEndString2_58(object a)
        {
            return ((SystemParas)a).Print_EndString2_58;
        }
        static object GetEndString3_58(object a)
        {
            return ((SystemParas)a).Print_EndString3_58;
        }
        static object GetEndString4_58(object a)
        {
            return ((SystemParas)a).Print_EndString4_58;
        }
        static object GetEndString5_58(object a)
        {
            return ((SystemParas)a).Print_EndString5_58;
        }
        static object GetItemGoodsName58(object a)
        {
            return ((SystemParas)a).Print_Item_GoodsName_58;
        }
        static object GetItemNum58(object a)
        {
            return ((SystemParas)a).Print_Item_Num_58;
        }
        static object GetItemPrice58(object a)
        {
            return ((SystemParas)a).Print_Item_Price_58;
        }
        static object GetItemSub58(object a)
        {
            return ((SystemParas)a).Print_Item_Sub_58;
        }
        static object GetItemPayTips58(object a)
        {
            return ((SystemParas)a).Print_Item_PayTips_58;
        }
        static object GetItemPayName58(object a)
        {
            return ((SystemParas)a).Print_Item_PayName_58;
        }
        static object GetItemPayName80(object a)
        {
            return ((SystemParas)a).Print_Item_PayName_80;
        }
        /// <summary>
        /// The column-width getters for each set cover the overall width plus the goods-name,
        /// quantity, price and subtotal columns, and the PaperEnd getters that follow cover the
        /// tips, pay-type and money widths.
        /// </summary>
        static object GetColumnWidth58(object a)
        {
            return ((SystemParas)a).Print_Columon_Width_58;
        }
        static object GetColumnGoodsNameWidth58(object a)
        {
            return ((SystemParas)a).Print_Columon_GoodsNameWidth_58;
        }
        static object GetColumnNumWidth58(object a)
        {
            return ((SystemParas)a).Print_Columon_NumWidth_58;
        }
        static object GetColumnPriceWidth58(object a)
        {
            return ((SystemParas)a).Print_Columon_PriceWidth_58;
        }
        static object GetColumnSubWidth58(object a)
        {
            return ((SystemParas)a).Print_Columon_SubWidth_58;
        }
        static object GetPaperEndTipsWidth58(object a)
        {
            return ((SystemParas)a).Print_PaperEnd_TipsWidth_58;
        }
        static object GetPaperEndPayTypeWidth58(object a)
        {
            return ((SystemParas)a).Print_PaperEnd_PayTypeWidth_58;
        }
        static object GetPaperEndMoneyWidth58(object a)
        {
            return ((SystemParas)a).Print_PaperEnd_MoneyWidth_58;
        }
        /// <summary>
        /// First of the _80 getters; each mirrors a _58 getter above with the same return handling.
        /// </summary>
        static object GetPaperEndNullRows80(object a)
        {
            return ((SystemParas)a).Print_PaperEndNullRows_80;
        }
        static object GetPrintCount80(object a)
        {
            return ((SystemParas)a).Print_PrintCount_80;
        }
        static object GetPrintGoodsCode80(object a)
        {
            return ((SystemParas)a).Print_PrintGoodsCode_80;
        }
        static object GetPrintOriginalPrice80(object a)
        {
            return ((SystemParas)a).Print_PrintOriginalPrice_80;
        }
        static object GetPrintWXOrderInfo80(object a)
        {
            return ((SystemParas)a).Print_PrintWXOrderInfo_80;
        }
        static object GetPrintOrderBarcode80(object a)
        {
            return ((SystemParas)a).Print_PrintOrderBarcode_80;
        }
        static object GetPrintSales80(object a)
        {
            return ((SystemParas)a).Print_PrintSales_80;
        }
        static object GetTicketTitle80(object a)
        {
            return ((SystemParas)a).Print_TicketTitle_80;
        }
        static object GetShopName80(object a)
        {
            return ((SystemParas)a).Print_ShopName_80;
        }
        static object GetEndString1_80(object a)
        {
            return ((SystemParas)a).Print_EndString1_80;
        }
        static object GetEndString2_80(object a)
        {
            return ((SystemParas)a).Print_EndString2_80;
        }
        static object GetEndString3_80(object a)
        {
            return ((SystemParas)a).Print_EndString3_80;
        }
        static object GetEndString4_80(object a)
        {
            return ((SystemParas)a).Print_EndString4_80;
        }
        static object GetEndString5_80(object a)
        {
            return ((SystemParas)a).Print_EndString5_80;
        }
        static object GetItemGoodsName80(object a)
        {
            return ((SystemParas)a).Print_Item_GoodsName_80;
        }
        static object GetItemNum80(object a)
        {
            return ((SystemParas)a).Print_Item_Num_80;
        }
        static object GetItemPrice80(object a)
        {
            return ((SystemParas)a).Print_Item_Price_80;
        }
        static object GetItemSub80(object a)
        {
            return ((SystemParas)a).Print_Item_Sub_80;
        }
        static object GetItemPayTips80(object a)
        {
            return ((SystemParas)a).Print_Item_PayTips_80;
        }
        static object GetColumnWidth80(object a)
        {
            return ((SystemParas)a).Print_Columon_Width_80;
        }
        static object GetColumnGoodsNameWidth80(object a)
        {
            return ((SystemParas)a).Print_Columon_GoodsNameWidth_80;
        }
        static object GetColumnNumWidth80(object a)
        {
            return ((SystemParas)a).Print_Columon_NumWidth_80;
        }
        static object GetColumnPriceWidth80(object a)
        {
            return ((SystemParas)a).Print_Columon_PriceWidth_80;
        }
        static object GetColumnSubWidth80(object a)
        {
            return ((SystemParas)a).Print_Columon_SubWidth_80;
        }
        static object GetPaperEndTipsWidth80(object a)
        {
            return ((SystemParas)a).Print_PaperEnd_TipsWidth_80;
        }
        static object GetPaperEndPayTypeWidth80(object a)
        {
            return ((SystemParas)a).Print_PaperEnd_PayTypeWidth_80;
        }
        static object GetPaperEndMoneyWidth80(object a)
        {
            return ((SystemParas)a).Print_PaperEnd_MoneyWidth_80;
        }
        /// <summary>
        /// b must be a MouseEventHandler delegate; Control_MouseDown fits that type.
        /// </summary>
        static void AddMouseDownHandler(object a, object b)
        {
            ((global::System.Windows.Forms.Control)(a)).MouseDown += ((global::System.Windows.Forms.MouseEventHandler)(b));
        }
        /// <summary>
        /// Returns the control's child collection boxed as object; it can be passed to
        /// GetControlsEnumerator because Control.ControlCollection derives from
        /// ArrangedElementCollection.
        /// </summary>
        static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }
        /// <summary>
        /// The enumerator walks only direct children, not nested ones; use MoveNext before the
        /// first GetCurrent, since Current is not valid until MoveNext has returned true.
        /// </summary>
        static object GetControlsEnumerator(object a)
        {
            return ((global::System.Windows.Forms.Layout.ArrangedElementCollection)a).GetEnumerator();
        }
        static object GetCurrent(object a)
        {
            return ((System.Collections.IEnumerator)a).Current;
        }
        static bool MoveNext(object a)
        {
            return ((System.Collections.IEnumerator)a).MoveNext();
        }
        /// <summary>
        /// Works on any IDisposable; an object that does not implement the interface throws
        /// InvalidCastException.
        /// </summary>
        static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }
        static bool IsRadioChecked(object a)
        {
            return ((WELVOLIN.Controls.Controls.UCRadioButton)a).Checked;
        }
        static void SetVisible(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).Visible = b;
        }
        /// <summary>
        /// String inequality by value, the exact negation of StringEquals, with the same null
        /// rules.
        /// </summary>
        static bool StringNotEquals(object a, object b)
        {
            return (((global::System.String)(a)) != ((global::System.String)(b)));
        }
        static object GetSelectedValue(object a)
        {
            return ((global::WELVOLIN.Controls.Controls.UCComboBox)(a)).SelectedValue;
        }
        /// <summary>
        /// True for null or a zero-length string; a string of spaces counts as non-empty.
        /// </summary>
        static bool IsNullOrEmpty(object a)
        {
            return System.String.IsNullOrEmpty((System.String)(a));
        }
        /// <summary>
        /// FindForm returns null when the control is not yet placed on a form, and that null is
        /// passed on unchanged.
        /// </summary>
        static object FindParentForm(object a)
        {
            return ((global::System.Windows.Forms.Control)(a)).FindForm();
        }
        /// <summary>
        /// Casts both arguments, so a null form is passed through and only a string message is
        /// accepted; the result of FrmTips is returned boxed.
        /// </summary>
        static object ShowTipsWarning(object a, object b)
        {
            return WELVOLIN.Controls.Forms.FrmTips.ShowTipsWarning(((global::System.Windows.Forms.Form)(a)), ((global::System.String)(b)));
        }
        static bool IsCheckBoxChecked(object a)
        {
            return ((WELVOLIN.Controls.Controls.UCCheckBox)a).Checked;
        }
        /// <summary>
        /// The PrinterEntity setters below each assign a single property and check nothing, so any
        /// range or format rule must be enforced before they are called.
        /// </summary>
        static void SetIsCheckState(object a, bool b)
        {
            ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).IsCheckState = b;
        }
        static void SetPrinterName(object a, object b)
        {
            ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).PrinterName = (System.String)(b);
        }
        /// <summary>
        /// Reads the application-wide current printer from the POS helper class; GetPrinterEntity
        /// then reads the CurrentPrinter entity from that IPrinter.
        /// </summary>
        static object GetCurrentPrinter()
        {
            return WELVOLIN.POS.Helpers.Common.CurrentPrinter;
        }
        static object GetPrinterEntity(object a)
        {
            return ((global::WELVOLIN.Common.Printer.IPrinter)(a)).CurrentPrinter;
        }
        static PrinterCuttingType GetPrinterCuttingType(object a)
        {
            return ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).PrinterCuttingType;
        }
        static void SetPrinterCuttingType(object a, PrinterCuttingType b)
        {
            ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).PrinterCuttingType = (PrinterCuttingType)(b);
        }
        /// <summary>
        /// Hands the entity and connection type to PrinterFactory and returns whatever printer it
        /// builds, boxed as object.
        /// </summary>
        static object CreatePrinter(object a, PrinterComType b)
        {
            return global::WELVOLIN.Common.Printer.PrinterFactory.CreatePrinter((PrinterEntity)(a), b);
        }
        static object GetTextValue(object a)
        {
            return ((global::WELVOLIN.Controls.Controls.UCComboBox)(a)).TextValue;
        }
        static void SetPrinterComNo(object a, object b)
        {
            ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).PrinterComNo = (System.String)(b);
        }
        static void SetPrinterBaud(object a, int b)
        {
            ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).PrinterBaud = (System.Int32)(b);
        }
        static object GetInputText(object a)
        {
            return ((global::WELVOLIN.Controls.Controls.UCTextBoxEx)(a)).InputText;
        }
        /// <summary>
        /// The first argument is the input text and the second the regular-expression pattern; per
        /// Regex.IsMatch, a null in either throws ArgumentNullException and an invalid pattern
        /// throws ArgumentException.
        /// </summary>
        static bool IsMatch(object a, object b)
        {
            return global::System.Text.RegularExpressions.Regex.IsMatch((System.String)(a), (System.String)(b));
        }
        static void SetPrinterIP(object a, object b)
        {
            ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).PrinterIP = (System.String)(b);
        }
        /// <summary>
        /// Writes the port number into the entity's PrinterWithNetPort property; the int is stored
        /// as given with no range check.
        /// </summary>
        static void SetPrinterNetPort(object a, int b)
        {
            ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).PrinterWithNetPort = (System.Int32)(b);
        }
        static void SetPrinterUsb(object a, object b)
        {
            ((global::WELVOLIN.Common.Printer.PrinterEntity)(a)).USB = (System.String)(b);
        }
        static void SetCheckBoxEnabled(object a, bool b)
        {
            ((global::WELVOLIN.Controls.Controls.UCCheckBox)(a)).Enabled = b;
        }
        /// <summary>
        /// Return the control's current size in pixels as unboxed ints.
        /// </summary>
        static int GetWidth(object a)
        {
            return ((global::System.Windows.Forms.Control)(a)).Width;
        }
        static int GetHeight(object a)
        {
            return ((global::System.Windows.Forms.Control)(a)).Height;
        }
    }
}
