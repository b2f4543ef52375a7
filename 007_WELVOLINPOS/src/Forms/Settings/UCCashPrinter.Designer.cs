using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Models;
using WELVOLIN.POS.Properties;
using WELVOLIN.Utils;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.Printer;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
  public partial class UCCashPrinter : UserControl
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetFoucs(Control c)
    {
      if (c is Panel)
      {
        c.MouseClick += new MouseEventHandler(this.Control_MouseClick);
        foreach (Control control in c.Controls)
          this.SetFoucs(control);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void printerrdo1_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.printerrdo1.Checked)
        return;
      this.checkcutterrdo1.Checked = true;
      this.checkcutterrdo2.Checked = false;
      this.checkcutterrdo3.Checked = false;
      this.checkpreview.Checked = false;
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      if (this.printerrdo1.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.DriverPrint);
      else if (this.printerrdo2.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.SerialPrint);
      else if (this.printerrdo3.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.NetPrint);
      else
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.UsbPrint);
      if (SystemParas.Instance.Print_PrintType != dictionary[nameof(SystemParas.Print_PrintType)])
        this.SavePara(dictionary);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void printerrdo2_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.printerrdo2.Checked)
        return;
      this.checkcutterrdo2.Checked = true;
      this.checkcutterrdo1.Checked = false;
      this.checkcutterrdo3.Checked = false;
      this.checkpreview.Checked = false;
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      if (this.printerrdo1.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.DriverPrint);
      else if (this.printerrdo2.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.SerialPrint);
      else if (this.printerrdo3.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.NetPrint);
      else
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.UsbPrint);
      if (SystemParas.Instance.Print_PrintType != dictionary[nameof(SystemParas.Print_PrintType)])
        this.SavePara(dictionary);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void printerrdo3_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.printerrdo3.Checked)
        return;
      this.checkcutterrdo3.Checked = true;
      this.checkcutterrdo2.Checked = false;
      this.checkcutterrdo1.Checked = false;
      this.checkpreview.Checked = false;
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      if (this.printerrdo1.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.DriverPrint);
      else if (this.printerrdo2.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.SerialPrint);
      else if (this.printerrdo3.Checked)
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.NetPrint);
      else
        dictionary[nameof(SystemParas.Print_PrintType)] = nameof(PrinterComType.UsbPrint);
      if (SystemParas.Instance.Print_PrintType != dictionary[nameof(SystemParas.Print_PrintType)])
        this.SavePara(dictionary);
    }
  }
}
