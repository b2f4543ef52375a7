/*
 * Event handlers for the cash-printer settings control that pick the printer connection type,
 * store it and the check-state flag through SavePara, and print a test page. Each connection type
 * is tied to one checked control: LIGEMGLPIEIOLCNDIHNKLKHMJCMNIJCEKFEN for driver,
 * DLFOBCPGEFHJMGCEHJILNLOAMOKIDCLNPGBI for serial, OMAEBJNJPHFDNIGELJGONONPIGDDDBCPMHCL for
 * network, and USB when none of these is checked. The settings handlers compare against
 * SystemParas.Instance first, so SavePara runs only on a real change. The test handler checks the
 * inputs for the chosen type, fills a PrinterEntity, gets an IPrinter from PrinterFactory and
 * passes it to PrintTest through ControlHelper.ThreadRunExt.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common.Printer;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Utils;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        private void printerrdo4_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the control is unchecked, so returning here makes
            // only the newly checked state do any work.
            if (JNDJCHCJEOEJPPGLLHOHBOLAPDILPOOCFALC.Checked == false)
                return;
            // Hides three option controls and shows KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF when this
            // option is selected.
            BKEMPFMJLEOLKGMIBMFECEBHCHOKEGFNHNAJ.Visible = false;
            NLHDKFDINNKFKNNAKOLBOKAIFKBIEIEFHOJG.Visible = false;
            NMKGLDKMHJFBPALNPFBMJMPJNCHFAALADBMJ.Visible = false;
            KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF.Visible = true;
            Dictionary<string, string> configData = new Dictionary<string, string>();
            // The order matters, because the first checked control wins and USB is the fallback.
            // nameof stores the enum member name, so a driver selection stores the string
            // "DriverPrint".
            if (LIGEMGLPIEIOLCNDIHNKLKHMJCMNIJCEKFEN.Checked)
            {
                configData[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.DriverPrint);
            }
            else if (DLFOBCPGEFHJMGCEHJILNLOAMOKIDCLNPGBI.Checked)
            {
                configData[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.SerialPrint);
            }
            else if (OMAEBJNJPHFDNIGELJGONONPIGDDDBCPMHCL.Checked)
            {
                configData[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.NetPrint);
            }
            else
            {
                configData[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.UsbPrint);
            }
            // Saves only when the value differs. For example, a stored "UsbPrint" compared with a
            // new "DriverPrint" calls SavePara, while "DriverPrint" compared with "DriverPrint"
            // does nothing.
            if (SystemParas.Instance.Print_PrintType != configData[nameof(SystemParas.Print_PrintType)])
                SavePara(configData);
        }

        private void chbCheckState_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the master checkbox state to three dependent checkboxes before saving, so
            // they always match it after a change.
            bool isChecked = FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.Checked;
            CCLOGLPKFOMLPBFIHBFJNMFPFIALMOJADELH.Checked = isChecked;
            IMOLMANPBNJJBJHCINILKOMPCEJGILPNAFIE.Checked = isChecked;
            FLLOKMPNFLPLFLCOLLJFJHEEONHILAINFGNB.Checked = isChecked;
            Dictionary<string, string> configData = new Dictionary<string, string>();
            // The flag is stored as "1" or "0". A checked box with a stored "1" therefore writes
            // nothing.
            if (SystemParas.Instance.Print_CheckState != (FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.Checked ? "1" : "0"))
            {
                configData[nameof(SystemParas.Print_CheckState)] = FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.Checked ? "1" : "0";
                SavePara(configData);
            }
        }

        private void btnTestPrinter_BtnClick(object sender, EventArgs e)
        {
            // Only one branch runs, in the same priority order used when the type is saved. A
            // failed check shows a tip on the parent form and returns before any printer is
            // created.
            if (LIGEMGLPIEIOLCNDIHNKLKHMJCMNIJCEKFEN.Checked)
            {
                if (string.IsNullOrEmpty(JBEIDIBEGMJHJLLJLOGNHPINPHJGHKGDNGAE.SelectedValue))
                {
                    FrmTips.ShowTipsInfo(this.FindForm(), "请选择打印机!");
                    return;
                }
                PrinterEntity printer = new PrinterEntity();
                printer.IsCheckState = (FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.Checked);
                printer.PrinterName = (JBEIDIBEGMJHJLLJLOGNHPINPHJGHKGDNGAE.SelectedValue);
                // The assignment expression sets printer.PrinterComType and passes the same value
                // to CreatePrinter, so the entity and the factory argument agree.
                IPrinter printer1 = PrinterFactory.CreatePrinter(printer, printer.PrinterComType = PrinterComType.DriverPrint);
                ControlHelper.ThreadRunExt(this, () =>
                {
                    PrintTest(printer1);
                }, null, this.FindForm(), true, null, 200);
            }
            else if (DLFOBCPGEFHJMGCEHJILNLOAMOKIDCLNPGBI.Checked)
            {
                // This check compares the serial port value with null, unlike the string emptiness
                // checks used in the other branches.
                if (HPPMHKAEFCIHAKPDMBKPMOOLLCOCAKBEHKCF.SelectedValue == null)
                {
                    FrmTips.ShowTipsInfo(this.FindForm(), "请选择打印机!");
                    return;
                }
                if (string.IsNullOrEmpty(AODEOLCOICIAPHGHGIFNAFKILLNJDMFODELI.SelectedText))
                {
                    FrmTips.ShowTipsInfo(this.FindForm(), "请选择波特率!");
                    return;
                }
                PrinterEntity printer = new PrinterEntity();
                printer.IsCheckState = (FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.Checked);
                printer.PrinterComNo = (HPPMHKAEFCIHAKPDMBKPMOOLLCOCAKBEHKCF.SelectedValue);
                // The baud rate comes from the combo box's SelectedText and must parse as an Int32
                // for Convert.ToInt32 to succeed.
                printer.PrinterBaud = (Convert.ToInt32(AODEOLCOICIAPHGHGIFNAFKILLNJDMFODELI.SelectedText));
                IPrinter printer1 = PrinterFactory.CreatePrinter(printer, printer.PrinterComType = PrinterComType.SerialPrint);
                ControlHelper.ThreadRunExt(this, () =>
                {
                    PrintTest(printer1);
                }, null, this.FindForm(), true, null, 200);
            }
            else if (OMAEBJNJPHFDNIGELJGONONPIGDDDBCPMHCL.Checked)
            {
                if (string.IsNullOrEmpty(GNCHFOGLPLBAFNOPGJKCKGDIJJAJNFBNFKBE.Text))
                {
                    FrmTips.ShowTipsInfo(this.FindForm(), "请输入打印机IP地址!");
                    return;
                }
                if (System.Text.RegularExpressions.Regex.IsMatch(GNCHFOGLPLBAFNOPGJKCKGDIJJAJNFBNFKBE.Text, @"^\d{1,3}.\d{1,3}.\d{1,3}.\d{1,3}$") == false)
                {
                    FrmTips.ShowTipsInfo(this.FindForm(), "IP地址格式不正确!");
                    return;
                }
                if (string.IsNullOrEmpty(GPNKEFIGJMPJENCKOLCLIPMLMNFJHMCOOLKN.SelectedValue))
                {
                    FrmTips.ShowTipsInfo(this.FindForm(), "请输入打印机端口!");
                    return;
                }
                PrinterEntity printer = new PrinterEntity();
                printer.IsCheckState = (FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.Checked);
                printer.PrinterIP = (GNCHFOGLPLBAFNOPGJKCKGDIJJAJNFBNFKBE.Text);
                // The port value must parse as an Int32. It becomes PrinterWithNetPort on the
                // entity passed to the factory.
                printer.PrinterWithNetPort = (Convert.ToInt32(GPNKEFIGJMPJENCKOLCLIPMLMNFJHMCOOLKN.SelectedValue));
                IPrinter printer1 = PrinterFactory.CreatePrinter(printer, printer.PrinterComType = PrinterComType.NetPrint);
                ControlHelper.ThreadRunExt(this, () =>
                {
                    PrintTest(printer1);
                }, null, new Control[] { this.FindForm() }, true, null, 200);
            }
            else
            {
                if (string.IsNullOrEmpty(BKDIOMDLFFCHINKGLBJNDMKDPPHHLAABLEKL.SelectedValue))
                {
                    FrmTips.ShowTipsInfo(this.FindForm(), "请选择打印机!");
                    return;
                }
                PrinterEntity printer = new PrinterEntity();
                printer.IsCheckState = (FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM.Checked);
                // In USB mode only the USB property is set on the entity. It holds the selected
                // value, which was checked to be non-empty just above.
                printer.USB = (BKDIOMDLFFCHINKGLBJNDMKDPPHHLAABLEKL.SelectedValue);
                IPrinter printer1 = PrinterFactory.CreatePrinter(printer, printer.PrinterComType = PrinterComType.UsbPrint);
                ControlHelper.ThreadRunExt(this, () =>
                {
                    PrintTest(printer1);
                }, null, this.FindForm(), true, null, 200);
            }
        }
    }
}
