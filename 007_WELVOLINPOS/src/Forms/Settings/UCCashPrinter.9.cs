/*
 * Cash printer settings helpers: they choose the print mode from a radio group, list installed
 * printers, draw barcodes and a mark image onto GDI+ surfaces, and save or restore the mark
 * settings as a serialized string dictionary. GetPrintSetting writes the same four keys that
 * FormatPrintSetting reads back, so a string from the first can be passed to the second.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using WELVOLIN.Bll.CloudAccount;
using WELVOLIN.Common;
using WELVOLIN.Common.Printer;
using WELVOLIN.Controls.Base;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Properties;
using WELVOLIN.Utils;
using libUsbContorl;
using Papers = System.Collections.Generic.List<WELVOLIN.POS.Forms.Settings.PageInitInfo>;

namespace WELVOLIN.POS.Forms.Settings {
	public partial class UCCashPrinter : UserControl {
		/// <summary>
		/// ２个印刷模式的判断标准
		/// </summary>
		private static bool IsUsbMode() {
			return UCRadioButton.GetCheckedItem(WELVOLIN.Bll.POS.POSSetting.rbUsbModel.GroupName) == Const.One;
		}

		/// <summary>
		/// Built once when the type is initialised, so printers installed after that are not
		/// listed.
		/// </summary>
		public static WELVOLIN.Controls.Base.ComboBoxInfo[] PrinterItems = WELVOLIN.Utils.Ext.ToComboBoxInfos(PrinterSettings.InstalledPrinters.GetEnumerator());

		private static void DrawBarCode( Graphics g, PrintItem pItem, int fontX ) {
			// This is a substring test against the Code128 name, so a partial text such as "Code"
			// also takes this branch.
			if( InstructID.Code128.ToString().Contains(POSSetting.cbbCashPrintBarCode.Text) ) {
				// The size argument is DriveFontSize divided by three, truncated: a size of 30
				// gives 10.
				var image = PrinterCommon.GetBarCode(pItem.LineData, (int) pItem.DriveFontSize / 3, 128);
				// The target rectangle is DriveFontSize + 10 pixels taller than the image, so the
				// barcode is stretched vertically, and Y then moves down 13.
				g.DrawImage(image, new Rectangle(fontX, pItem.Y, image.Width, image.Height + (int) pItem.DriveFontSize + 10), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
				pItem.Y += 13;
				image.Dispose();
			} else {
				var image = PrinterCommon.GetBarCode(pItem.LineData);
				g.DrawImage(image, new Rectangle(fontX, pItem.Y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
				image.Dispose();
			}
		}

		/// <summary>
		/// The image is 100 wide plus the right-mark offset. A band at y 50–100 shows one random
		/// comma-separated entry of MarkText. The first page is consumed, so the list must not be
		/// empty.
		/// </summary>
		private static Bitmap DrawMarke( Papers papers ) {
			const int width = 100, height = 100;
			var bitmap = new Bitmap(width + WELVOLIN.Utils.Ext.ToInt32(POSSetting.txtCashRightMark.Text), height);
			var g = Graphics.FromImage(bitmap);
			g.Clear(Color.White);
			g.DrawString("销售单", new Font("", 13, FontStyle.Regular), Brushes.Black, 0, 0);
			g.DrawString(papers[0].OrderCode, new Font("", 13, FontStyle.Regular), Brushes.Black, 0, 20);
			var str = papers[0].MarkText.Split(StrPool.CommaIdentity);
			g.FillRectangle(Brushes.Black, 0, 50, width, 50);
			g.DrawString(str[BllMethods.RandomMax(str.Length)], new Font("", 20, FontStyle.Bold), Brushes.White, new Rectangle(0, 51, width, 50), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
			g.Dispose();
			papers.RemoveAt(0);
			return bitmap;
		}

		public string GetPrintSetting() {
			var dict = new System.Collections.Generic.Dictionary<string, string> {
				{ "OnOff", UCCheckBox.GetChecked(POSSetting.chkCashMarked.GroupName) },
				{ "ItemMarkVal", UCNumTextBox.GetText(POSSetting.txtCashItemStartMark.Name) },
				{ "NumMarkVal", UCNumTextBox.GetText(POSSetting.txtCashNumberStartMark.Name) },
				{ "PayMarkVal", UCNumTextBox.GetText(POSSetting.txtCashPayStartMark.Name) },
			};
			return SerializeObject(dict);
		}

		/// <summary>
		/// 格式化
		/// </summary>
		private void FormatPrintSetting( string setting ) {
			// Every one of the four keys must be present, or the indexer throws
			// KeyNotFoundException.
			var wash = DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(setting);
			UCCheckBox.SetChecked(POSSetting.chkCashMarked.GroupName, wash["OnOff"]);
			POSSetting.txtCashItemStartMark.Text = wash["ItemMarkVal"];
			POSSetting.txtCashNumberStartMark.Text = wash["NumMarkVal"];
			POSSetting.txtCashPayStartMark.Text = wash["PayMarkVal"];
		}
	}
}
