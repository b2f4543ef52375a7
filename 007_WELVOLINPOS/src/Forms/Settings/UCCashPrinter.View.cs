/*
 * Builds the cash-printer settings page in code and fills its choices from SystemParas. It holds
 * printer type with one port panel per type, state check and ticket flags, cutting mode, paper
 * width, blank lines, copies, ticket texts, test print and a preview panel. LoadData_58 and
 * LoadData_80 push one paper width's stored texts and flags into the same boxes through
 * LoadTicket, which then redraws the preview. Many controls are reached through several field
 * names that all hold the same instance. PrintTest builds the sample lines for the current paper
 * size and reports a failed print in an error tip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;

using static WELVOLIN.POS.Forms.Settings.SettingsView;

namespace WELVOLIN.POS.Forms.Settings
{
    // The view of UCCashPrinter's kept parts (.cs .ReceiptPreview .ReceiptContent, the handlers of .Designer and .Connections), which no
    // designer of the first commit creates (.Connections.Designer builds another product's cash-mark layout): printer type and port, check state, cutting, paper
    // width, ticket texts and flags, preview and test print. The obfuscated names of .Connections are declared
    // as they are; where one names the same control as a plain name, it refers to that control.
    public partial class UCCashPrinter
    {
        private UCRadioButton printerrdo1, printerrdo2, printerrdo3, checkcutterrdo1, checkcutterrdo2, checkcutterrdo3;
        /// <summary>
        /// Each of these is assigned the same instance as a plain-named field in
        /// InitializeComponent, so a value or handler set through either name reaches one control.
        /// </summary>
        private UCRadioButton LIGEMGLPIEIOLCNDIHNKLKHMJCMNIJCEKFEN, DLFOBCPGEFHJMGCEHJILNLOAMOKIDCLNPGBI, OMAEBJNJPHFDNIGELJGONONPIGDDDBCPMHCL, JNDJCHCJEOEJPPGLLHOHBOLAPDILPOOCFALC;
        private UCRadioButton rdoPageSize58, rdoPageSize80, rbCopy;
        private UCCheckBox checkpreview, FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM;
        private UCCheckBox CCLOGLPKFOMLPBFIHBFJNMFPFIALMOJADELH, IMOLMANPBNJJBJHCINILKOMPCEJGILPNAFIE, FLLOKMPNFLPLFLCOLLJFJHEEONHILAINFGNB;
        private UCCheckBox chbPrintBarcode, chbPrintSales, chbPrintItem_Num, chbPrintItem_Price;
        private UCComboBox cboPrintName, cboPrintCom, cboUsb;
        private UCComboBox JBEIDIBEGMJHJLLJLOGNHPINPHJGHKGDNGAE, HPPMHKAEFCIHAKPDMBKPMOOLLCOCAKBEHKCF, AODEOLCOICIAPHGHGIFNAFKILLNJDMFODELI, GPNKEFIGJMPJENCKOLCLIPMLMNFJHMCOOLKN, BKDIOMDLFFCHINKGLBJNDMKDPPHHLAABLEKL;
        private UCTextBoxEx txtPrintIP, GNCHFOGLPLBAFNOPGJKCKGDIJJAJNFBNFKBE;
        private Panel BKEMPFMJLEOLKGMIBMFECEBHCHOKEGFNHNAJ, NLHDKFDINNKFKNNAKOLBOKAIFKBIEIEFHOJG, NMKGLDKMHJFBPALNPFBMJMPJNCHFAALADBMJ, KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF;
        private Panel pnlPrintPreview;
        private UCBtnExt btnTestPrinter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a scrolling flow page: a top-down column of titled groups, with the 300×640
        /// preview panel beside it. Radios are exclusive per GroupName ("type", "cut", "size"). The
        /// port combos are built from the saved value through With. Reading the installed printers
        /// swallows any failure, so the page still opens with an empty driver list. Each of the
        /// first three type radios shows only the panel at its own index (0 driver, 1 serial, 2
        /// network) and hides the rest. Panel 3, USB, is left to printerrdo4_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new System.Windows.Forms.Timer(components);
            var main = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(10) };
            var left = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
            main.Controls.Add(left);

            // 打印机类型
            var g = Group(left, "打印机类型");
            rdPrinterType_HuaCheng = printerrdo1 = LIGEMGLPIEIOLCNDIHNKLKHMJCMNIJCEKFEN = Radio(g, "驱动打印", "type");
            rdPrinterType_JinFeng = printerrdo2 = DLFOBCPGEFHJMGCEHJILNLOAMOKIDCLNPGBI = Radio(g, "串口打印", "type");
            rdPrinterType_Other = printerrdo3 = OMAEBJNJPHFDNIGELJGONONPIGDDDBCPMHCL = Radio(g, "网口打印", "type");
            rdPrinterType_HJ80ShuangPin = JNDJCHCJEOEJPPGLLHOHBOLAPDILPOOCFALC = Radio(g, "USB打印", "type");
            g = Group(left, "端口");
            var printers = new List<KeyValuePair<string, string>>();
            try
            {
                foreach (string p in PrinterSettings.InstalledPrinters) printers.Add(new KeyValuePair<string, string>(p, p));
            }
            catch (Exception)
            {
            }
            BKEMPFMJLEOLKGMIBMFECEBHCHOKEGFNHNAJ = Sub(g);
            cboPrintName = JBEIDIBEGMJHJLLJLOGNHPINPHJGHKGDNGAE = Combo(BKEMPFMJLEOLKGMIBMFECEBHCHOKEGFNHNAJ, "打印机", With(printers, SystemParas.Instance.Print_DriveName));
            NLHDKFDINNKFKNNAKOLBOKAIFKBIEIEFHOJG = Sub(g);
            var ports = new List<KeyValuePair<string, string>>();
            foreach (var p in SerialPort.GetPortNames()) ports.Add(new KeyValuePair<string, string>(p, p));
            cboPrintCom = cmbPort = HPPMHKAEFCIHAKPDMBKPMOOLLCOCAKBEHKCF = Combo(NLHDKFDINNKFKNNAKOLBOKAIFKBIEIEFHOJG, "串口", With(ports, SystemParas.Instance.Print_SerialCom));
            cmbBaudRate = AODEOLCOICIAPHGHGIFNAFKILLNJDMFODELI = Combo(NLHDKFDINNKFKNNAKOLBOKAIFKBIEIEFHOJG, "波特率", With(Pairs("9600", "19200", "38400", "115200"), SystemParas.Instance.Print_SerialBaud));
            NMKGLDKMHJFBPALNPFBMJMPJNCHFAALADBMJ = Sub(g);
            NMKGLDKMHJFBPALNPFBMJMPJNCHFAALADBMJ.Controls.Add(new Label { Text = "IP", AutoSize = true, Margin = new Padding(3, 10, 3, 3) });
            txtPrinter_zh_2616_IP = txtPrintIP = GNCHFOGLPLBAFNOPGJKCKGDIJJAJNFBNFKBE = new UCTextBoxEx { Width = 160, Height = 32 };
            NMKGLDKMHJFBPALNPFBMJMPJNCHFAALADBMJ.Controls.Add(txtPrinter_zh_2616_IP);
            cmbPZBBeginningContent = GPNKEFIGJMPJENCKOLCLIPMLMNFJHMCOOLKN = Combo(NMKGLDKMHJFBPALNPFBMJMPJNCHFAALADBMJ, "端口", With(Pairs("9100"), SystemParas.Instance.Print_NetPort));
            KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF = Sub(g);
            cboUsb = BKDIOMDLFFCHINKGLBJNDMKDPPHHLAABLEKL = Combo(KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF, "USB", With(new List<KeyValuePair<string, string>>(), SystemParas.Instance.Print_USBName));
            FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM = Check(g, "检测打印机状态");
            FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.Checked = Utils.Ext.ToBool(SystemParas.Instance.Print_CheckState);
            chkPZBStartSum = CCLOGLPKFOMLPBFIHBFJNMFPFIALMOJADELH = Check(g, "订单条码");
            chkPZBEndSum = IMOLMANPBNJJBJHCINILKOMPCEJGILPNAFIE = Check(g, "订单信息");
            chkIsPZBEndingNo = FLLOKMPNFLPLFLCOLLJFJHEEONHILAINFGNB = Check(g, "订单底栏");
            chkAutoCut = new UCCheckBox();

            // 切纸、纸宽
            g = Group(left, "切纸");
            rdPrintMode_1 = checkcutterrdo1 = Radio(g, "不切纸", "cut");
            rdPrintMode_2 = checkcutterrdo2 = Radio(g, "半切", "cut");
            rdPrintMode_3 = checkcutterrdo3 = Radio(g, "全切", "cut");
            g = Group(left, "纸宽");
            rdPrintFormat_1 = rdoPageSize58 = Radio(g, "58mm", "size");
            rdPrintFormat_2 = rdoPageSize80 = rbCopy = Radio(g, "80mm", "size");
            cmbPZBBeginningType = Combo(g, "底部空行", Pairs("0", "1", "2", "3", "4", "5"));
            cmbPZBEndingType = Combo(g, "打印份数", Pairs("1", "2", "3"));
            checkpreview = Check(g, "预览");

            // 小票内容
            g = Group(left, "小票内容");
            txtHeadSetting_Title = Text(g, "抬头");
            txtHeadSetting_Shop = Text(g, "副抬头");
            txtHeadSetting_End1 = Text(g, "底部1");
            txtHeadSetting_End2 = Text(g, "底部2");
            txtHeadSetting_End3 = Text(g, "底部3");
            txtHeadSetting_End4 = Text(g, "底部4");
            txtHeadSetting_End5 = Text(g, "底部5");
            chbPrintBarcode = Check(g, "打印订单条码");
            chbPrintSales = Check(g, "打印销售员");
            chbPrintItem_Num = Check(g, "打印商品编码");
            chbPrintItem_Price = Check(g, "打印原价");
            btnTestPrinter = new UCBtnExt { BtnText = "打印测试", Width = 120, Height = 40 };
            left.Controls.Add(btnTestPrinter);

            pnlPrintPreview = new Panel { Width = 300, Height = 640, BorderStyle = BorderStyle.FixedSingle, BackgroundImageLayout = ImageLayout.None };
            main.Controls.Add(pnlPrintPreview);
            Controls.Add(main);
            main.BringToFront();
            Size = new Size(1015, 700);

            Load += UCCashPrinter_Load;
            printerrdo1.CheckedChangeEvent += printerrdo1_CheckedChanged;
            printerrdo2.CheckedChangeEvent += printerrdo2_CheckedChanged;
            printerrdo3.CheckedChangeEvent += printerrdo3_CheckedChanged;
            // Each type shows its own port panel (.Connections's handler does so for USB).
            var panels = new Control[] { BKEMPFMJLEOLKGMIBMFECEBHCHOKEGFNHNAJ, NLHDKFDINNKFKNNAKOLBOKAIFKBIEIEFHOJG, NMKGLDKMHJFBPALNPFBMJMPJNCHFAALADBMJ, KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF };
            var radios = new[] { printerrdo1, printerrdo2, printerrdo3 };
            for (int i = 0; i < radios.Length; i++)
            {
                int index = i;
                radios[i].CheckedChangeEvent += (s, e) =>
                {
                    if (!radios[index].Checked) return;
                    for (int j = 0; j < panels.Length; j++) panels[j].Visible = j == index;
                };
            }
            JNDJCHCJEOEJPPGLLHOHBOLAPDILPOOCFALC.CheckedChangeEvent += printerrdo4_CheckedChanged;
            FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.CheckedChangeEvent += chbCheckState_CheckedChanged;
            btnTestPrinter.BtnClick += btnTestPrinter_BtnClick;
            cboPrintName.SelectedChangedEvent += printer_cboPrintName_SelectedIndexChanged;
            cboPrintCom.SelectedChangedEvent += printer_cboPrintCom_SelectedChanged;
            cboUsb.SelectedChangedEvent += printer_cboUsb_SelectedIndexChanged;
            rdoPageSize58.CheckedChangeEvent += printer_rdoPageSize58_CheckedChanged;
            rdoPageSize80.CheckedChangeEvent += printer_rdoPageSize80_CheckedChanged;
            chbPrintBarcode.CheckedChangeEvent += chbPrintBarcode_CheckedChanged;
            chbPrintSales.CheckedChangeEvent += chbPrintSales_CheckedChanged;
            chbPrintItem_Num.CheckedChangeEvent += chbPrintItem_Num_CheckedChanged;
            chbPrintItem_Price.CheckedChangeEvent += chbPrintItem_Price_CheckedChanged;
        }

        /// <summary>Shows the 58 mm ticket texts and flags, and the preview.</summary>
        private void LoadData_58()
        {
            var p = SystemParas.Instance;
            // Reads only the _58 variants of every ticket setting, so switching width never mixes
            // values of the two sizes.
            LoadTicket(p.Print_TicketTitle_58, p.Print_ShopName_58, p.Print_EndString1_58, p.Print_EndString2_58, p.Print_EndString3_58, p.Print_EndString4_58, p.Print_EndString5_58,
                p.Print_PrintOrderBarcode_58, p.Print_PrintSales_58, p.Print_PrintGoodsCode_58, p.Print_PrintOriginalPrice_58);
        }

        /// <summary>Shows the 80 mm ticket texts and flags, and the preview.</summary>
        private void LoadData_80()
        {
            var p = SystemParas.Instance;
            LoadTicket(p.Print_TicketTitle_80, p.Print_ShopName_80, p.Print_EndString1_80, p.Print_EndString2_80, p.Print_EndString3_80, p.Print_EndString4_80, p.Print_EndString5_80,
                p.Print_PrintOrderBarcode_80, p.Print_PrintSales_80, p.Print_PrintGoodsCode_80, p.Print_PrintOriginalPrice_80);
        }

        /// <summary>
        /// The four flags arrive as strings and become check states through Utils.Ext.ToBool. The
        /// preview is drawn only after all boxes are filled, because it reads them.
        /// </summary>
        private void LoadTicket(string title, string shop, string end1, string end2, string end3, string end4, string end5, string barcode, string sales, string code, string price)
        {
            txtHeadSetting_Title.InputText = title;
            txtHeadSetting_Shop.InputText = shop;
            txtHeadSetting_End1.InputText = end1;
            txtHeadSetting_End2.InputText = end2;
            txtHeadSetting_End3.InputText = end3;
            txtHeadSetting_End4.InputText = end4;
            txtHeadSetting_End5.InputText = end5;
            chbPrintBarcode.Checked = Utils.Ext.ToBool(barcode);
            chbPrintSales.Checked = Utils.Ext.ToBool(sales);
            chbPrintItem_Num.Checked = Utils.Ext.ToBool(code);
            chbPrintItem_Price.Checked = Utils.Ext.ToBool(price);
            try
            {
                DrawToPreviewPanel();
            }
            catch (Exception ex)
            {
                // The preview needs the ticket's column widths; without them the page still opens.
                WELVOLIN.Common.Loger.LogFactory.FileLoger.WriteError("UCCashPrinter.DrawToPreviewPanel", ex);
            }
        }

        /// <summary>A click on an empty area takes the focus, so the text box being left saves.</summary>
        private void Control_MouseClick(object sender, MouseEventArgs e)
        {
            Focus();
        }

        /// <summary>Prints the sample ticket (the preview's lines) on the given printer.</summary>
        private void PrintTest(IPrinter printer)
        {
            var lst = new List<KeyValuePair<string, PrintItem>>();
            // Paper size "58" gives 58 mm. Any other value, including "80" or an unset one, gives
            // 80 mm.
            PrintFormat.GetPrintStrPart(null, lst, SystemParas.Instance.Print_PaperSize == "58" ? 58 : 80, "打印测试");
            if (!printer.DoPrint(lst))
            {
                // The failure tip goes through ControlHelper.ThreadInvokerControl on this control
                // and quotes the printer's reported state.
                ControlHelper.ThreadInvokerControl(this, () => FrmTips.ShowTipsError(FindForm(), "打印失败：" + printer.CurrentPrinter.PrinterState));
            }
        }

        /// <summary>
        /// All groups share the 470 width, so the left column stays one box wide.
        /// </summary>
        private static FlowLayoutPanel Group(Control parent, string title) => SettingsView.Group(parent, title, 470);

        /// <summary>
        /// An auto-sized sub-panel per connection type, so hiding one collapses its space in the
        /// group.
        /// </summary>
        private static Panel Sub(Control parent) => SettingsView.Add(parent, new FlowLayoutPanel { AutoSize = true });

        private static UCComboBox Combo(Control parent, string label, List<KeyValuePair<string, string>> source) => SettingsView.Labelled(parent, label, new UCComboBox { Source = source, Width = 160 });

        private static UCTextBoxEx Text(Control parent, string label) => SettingsView.Labelled(parent, label, new UCTextBoxEx { Width = 220, Height = 32 });

        private static UCCheckBox Check(Control parent, string text) => SettingsView.Add(parent, new UCCheckBox { TextValue = text, Width = 150 });

        private static UCRadioButton Radio(Control parent, string text, string group) => SettingsView.Add(parent, new UCRadioButton { TextValue = text, GroupName = group, Width = 120 });
    }
}
