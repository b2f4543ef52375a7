/*
 * Saves label printer settings and prints a test label. Seven text boxes are each paired with a
 * radio option, and each holds a value that the test print uses as both the width and height of a
 * label. When focus leaves a box whose option is checked, its Leave handler puts one key/value
 * pair in a fresh dictionary and passes it to SavePara. SavePara writes every pair through a
 * SettingsFile opened on ProgramSettingsFilePath. The test button copies the size and offsets of
 * the first checked label option into a PortSetting, then adds transport details based on the
 * checked connection option. The USB option instead prints directly through PrinterCUSTOM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using WELVOLIN.Common.Printer;
using WELVOLIN.Utils.Helpers;
using WELVOLIN.Controls;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Models;
using SQLiteClient;
using WELVOLIN.POS.Forms.Dos;
using GeckoTest;
using System.Xml.XPath;
using WELVOLIN.DBUpdater;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCLabelPrinter : UserControl
    {
        #region 价标机设置
        #region 事件

        #region 标签机1
        /// <summary>
        /// Runs only while optLevel1 is checked, so leaving the box under any other option saves
        /// nothing.
        /// </summary>
        private void txtLevel1_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> lst;
            if (optLevel1.Checked)
            {
                lst = new Dictionary<string, string>();
                // lst starts empty, so the lst[...] read below works only if
                // IsNotControlValidation has added that key; the read happens only when the call
                // returns true.
                if (ControlHelper.IsNotControlValidation(txtLevel1, lst, Common.SettingsFile[Keys.PrintLevel1], "0"))
                {
                    // Saving happens only when the text differs from the value held in lst, so
                    // leaving the box unchanged writes nothing.
                    if (txtLevel1.Text != lst[Common.SettingsFile[Keys.PrintLevel1]])
                    {
                        lst[Common.SettingsFile[Keys.PrintLevel1]] = txtLevel1.Text;
                        // Only this one key is written, and blnReload keeps its default of false.
                        SavePara(lst);
                    }
                }
            }
        }


        /// <summary>
        /// Same pattern as txtLevel1_Leave, for the PrintBarcode2 key and only while optBarcode2 is
        /// checked.
        /// </summary>
        private void txtBarcode2_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> lst;
            if (optBarcode2.Checked)
            {
                lst = new Dictionary<string, string>();
                if (ControlHelper.IsNotControlValidation(txtBarcode2, lst, Common.SettingsFile[Keys.PrintBarcode2], "0"))
                {
                    if (txtBarcode2.Text != lst[Common.SettingsFile[Keys.PrintBarcode2]])
                    {
                        lst[Common.SettingsFile[Keys.PrintBarcode2]] = txtBarcode2.Text;
                        SavePara(lst);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as txtLevel1_Leave, for the PrintBarcode1 key and only while optBarcode1 is
        /// checked.
        /// </summary>
        private void txtBarcode1_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> lst;
            if (optBarcode1.Checked)
            {
                lst = new Dictionary<string, string>();
                if (ControlHelper.IsNotControlValidation(txtBarcode1, lst, Common.SettingsFile[Keys.PrintBarcode1], "0"))
                {
                    if (txtBarcode1.Text != lst[Common.SettingsFile[Keys.PrintBarcode1]])
                    {
                        lst[Common.SettingsFile[Keys.PrintBarcode1]] = txtBarcode1.Text;
                        SavePara(lst);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as txtLevel1_Leave, for the PrintPrice2 key and only while optPrice2 is
        /// checked.
        /// </summary>
        private void txtPrice2_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> lst;
            if (optPrice2.Checked)
            {
                lst = new Dictionary<string, string>();
                if (ControlHelper.IsNotControlValidation(txtPrice2, lst, Common.SettingsFile[Keys.PrintPrice2], "0"))
                {
                    if (txtPrice2.Text != lst[Common.SettingsFile[Keys.PrintPrice2]])
                    {
                        lst[Common.SettingsFile[Keys.PrintPrice2]] = txtPrice2.Text;
                        SavePara(lst);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as txtLevel1_Leave, for the PrintPrice1 key and only while optPrice1 is
        /// checked.
        /// </summary>
        private void txtPrice1_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> lst;
            if (optPrice1.Checked)
            {
                lst = new Dictionary<string, string>();
                if (ControlHelper.IsNotControlValidation(txtPrice1, lst, Common.SettingsFile[Keys.PrintPrice1], "0"))
                {
                    if (txtPrice1.Text != lst[Common.SettingsFile[Keys.PrintPrice1]])
                    {
                        lst[Common.SettingsFile[Keys.PrintPrice1]] = txtPrice1.Text;
                        SavePara(lst);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as txtLevel1_Leave, for the PrintPeople2 key and only while optPeople2 is
        /// checked.
        /// </summary>
        private void txtPeople2_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> lst;
            if (optPeople2.Checked)
            {
                lst = new Dictionary<string, string>();
                if (ControlHelper.IsNotControlValidation(txtPeople2, lst, Common.SettingsFile[Keys.PrintPeople2], "0"))
                {
                    if (txtPeople2.Text != lst[Common.SettingsFile[Keys.PrintPeople2]])
                    {
                        lst[Common.SettingsFile[Keys.PrintPeople2]] = txtPeople2.Text;
                        SavePara(lst);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as txtLevel1_Leave, for the PrintPeople1 key and only while optPeople1 is
        /// checked.
        /// </summary>
        private void txtPeople1_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> lst;
            if (optPeople1.Checked)
            {
                lst = new Dictionary<string, string>();
                if (ControlHelper.IsNotControlValidation(txtPeople1, lst, Common.SettingsFile[Keys.PrintPeople1], "0"))
                {
                    if (txtPeople1.Text != lst[Common.SettingsFile[Keys.PrintPeople1]])
                    {
                        lst[Common.SettingsFile[Keys.PrintPeople1]] = txtPeople1.Text;
                        SavePara(lst);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Works in two stages: first it fills a label entity from the checked label option, then
        /// it picks the connection from the checked connection option.
        /// </summary>
        private void btnTestPrint_BtnClick(object sender, EventArgs e)
        {
            PortSetting portSetting = new PortSetting();
            // printer stays null when no label option is checked.
            portSetting.printer = null;
            LabelPrinterEntity lbParam = new LabelPrinterEntity();
            LabelPrinterEntity lbPrice1 = new LabelPrinterEntity();
            LabelPrinterEntity lbPrice2 = new LabelPrinterEntity();
            LabelPrinterEntity lbBar1 = new LabelPrinterEntity();
            LabelPrinterEntity lbBar2 = new LabelPrinterEntity();
            LabelPrinterEntity lbLv1 = new LabelPrinterEntity();
            LabelPrinterEntity lbPeople1 = new LabelPrinterEntity();
            LabelPrinterEntity lbPeople2 = new LabelPrinterEntity();

            try
            {
            // The options are tested in a fixed order, so only the first checked one is used. Each
            // has its own offset boxes: Level1 uses px4/py4, People2 px8/py8, People1 px7/py7,
            // Price2 px3/py3, Price1 px1/py1, Barcode1 px2/py2 and Barcode2 px6/py6.
            if (optLevel1.Checked)
            {
                // Width and height both take the same field, so a value of 40 gives a 40 x 40
                // size. Empty or non-numeric text makes Convert.ToInt32 throw FormatException, and
                // out-of-range text throws OverflowException. FormatException is caught below and
                // ends the test with a message.
                lbParam.size = new Size(Convert.ToInt32(txtLevel1.Text), Convert.ToInt32(txtLevel1.Text));
                lbParam.cutting = PrinterCuttingType.Full;
                // top is read from the txtpx box and left from the txtpy box. The same pairing
                // holds in every branch below.
                lbParam.top = Convert.ToInt32(txtpx4.Text);
                lbParam.left = Convert.ToInt32(txtpy4.Text);
                portSetting.printer = lbParam;
            }
            else if (optPeople2.Checked)
            {
                lbPeople2.size = new Size(Convert.ToInt32(txtPeople2.Text), Convert.ToInt32(txtPeople2.Text));
                lbPeople2.cutting = PrinterCuttingType.Full;
                lbPeople2.top = Convert.ToInt32(txtpx8.Text);
                lbPeople2.left = Convert.ToInt32(txtpy8.Text);
                portSetting.printer = lbPeople2;
            }
            else if (optPeople1.Checked)
            {
                lbPeople1.size = new Size(Convert.ToInt32(txtPeople1.Text), Convert.ToInt32(txtPeople1.Text));
                lbPeople1.cutting = PrinterCuttingType.Full;
                lbPeople1.top = Convert.ToInt32(txtpx7.Text);
                lbPeople1.left = Convert.ToInt32(txtpy7.Text);
                portSetting.printer = lbPeople1;
            }
            else if (optPrice2.Checked)
            {
                lbPrice2.size = new Size(Convert.ToInt32(txtPrice2.Text), Convert.ToInt32(txtPrice2.Text));
                lbPrice2.cutting = PrinterCuttingType.Full;
                lbPrice2.top = Convert.ToInt32(txtpx3.Text);
                lbPrice2.left = Convert.ToInt32(txtpy3.Text);
                portSetting.printer = lbPrice2;
            }
            else if (optPrice1.Checked)
            {
                lbPrice1.size = new Size(Convert.ToInt32(txtPrice1.Text), Convert.ToInt32(txtPrice1.Text));
                lbPrice1.cutting = PrinterCuttingType.Full;
                lbPrice1.top = Convert.ToInt32(txtpx1.Text);
                lbPrice1.left = Convert.ToInt32(txtpy1.Text);
                portSetting.printer = lbPrice1;
            }
            else if (optBarcode1.Checked)
            {

                lbBar1.size = new Size(Convert.ToInt32(txtBarcode1.Text), Convert.ToInt32(txtBarcode1.Text));
                lbBar1.cutting = PrinterCuttingType.Full;
                lbBar1.top = Convert.ToInt32(txtpx2.Text);
                lbBar1.left = Convert.ToInt32(txtpy2.Text);
                portSetting.printer = lbBar1;

            }
            else if (optBarcode2.Checked)
            {
                lbBar2.size = new Size(Convert.ToInt32(txtBarcode2.Text), Convert.ToInt32(txtBarcode2.Text));
                lbBar2.cutting = PrinterCuttingType.Full;
                lbBar2.top = Convert.ToInt32(txtpx6.Text);
                lbBar2.left = Convert.ToInt32(txtpy6.Text);
                portSetting.printer = lbBar2;
            }
            }
            catch (FormatException)
            {
                // A non-numeric field ends the whole test before any connection option is looked
                // at.
                MsgHelper.ShowInformation("请输入有效的数字。");
                return;
            }

            // Only one connection branch runs. Each of the first three fills fields on
            // portSetting.printer.
            if (optRS232.Checked)
            {
                // When cmbCom1 shows the 系统设置 entry, the test ends with no message.
                if (cmbCom1.Text == "系统设置") return;
                portSetting.printer = (PrinterEntity)portSetting.printer;
                // Port and baud come from stored AppSettings, not from the combo text. If no label
                // option was checked, printer is null and these assignments throw
                // NullReferenceException.
                portSetting.printer.port = AppSettings.Settings(AppSettings.ComKeyLb243);
                portSetting.printer.baud = AppSettings.Settings(AppSettings.BaudKeyLb273);
                // Only the RS232 branch sets a page width of 55 and builds the print items. The
                // items come from the sample fields, including cmbSize and txtRemark.
                portSetting.printer.pagewidth = 55;
                portSetting.PrinterCommType = PrinterComType.RS232;
                portSetting.lstPrint = Common.GetLabelPrintItem(cmbSize.Text, txtTitle.Text, txtPrice.Text,
                    txtSpec.Text, txtCode.Text, txtBarCode.Text, txtAreaName.Text, txtPromotion.Text,
                    cmbStatus.Text, txtRemark.Text);
            }
            else if (optLoopPort.Checked)
            {
                // When cmbCom2 shows the 系统设置 entry, the test ends with no message. This branch
                // sets no page width and no print items.
                if (cmbCom2.Text == "系统设置") return;
                portSetting.printer = (PrinterEntity)portSetting.printer;
                portSetting.printer.port = AppSettings.Settings(AppSettings.ComKeyLb274);
                portSetting.printer.baud = AppSettings.Settings(AppSettings.BaudKeyLb274);
                portSetting.PrinterCommType = PrinterComType.LoopPort;
            }
            else if (optNet.Checked)
            {
                // When txtTcp holds the loopback address, the test ends with no message. Host and
                // port come from AppSettings, not from txtTcp.
                if (txtTcp.Text == "127.0.0.1") return;
                portSetting.printer.printHost = AppSettings.Settings(AppSettings.NetKeyLb277);
                portSetting.printer.printPort = AppSettings.Settings(AppSettings.NetPortKeyLb277);
                portSetting.PrinterCommType = PrinterComType.Net;
            }
            else if (optUSB.Checked)
            {
                // The USB branch does not use portSetting. It passes the sample fields to
                // PrintPrice but leaves out cmbSize and txtRemark.
                PrinterCUSTOM cloudPrinter;
                cloudPrinter = new PrinterCUSTOM();
                // If IsExistsClient returns false, an information message is shown and nothing is
                // printed.
                if (IsExistsClient())
                {
                    cloudPrinter.PrintPrice(txtTitle.Text, txtPrice.Text, txtSpec.Text, txtCode.Text, txtBarCode.Text, txtAreaName.Text, txtPromotion.Text, cmbStatus.Text);
                }
                else
                {
                    MsgHelper.ShowInformation("请检查宝源价签站点是否已经启动。");
                }
            }
        }


        #endregion

        /// <summary>
        /// 保存系统参数
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="blnReload">是否重新加载设置</param>
        private void SavePara(Dictionary<string, string> lst, bool blnReload = false)
        {
            // The write runs inside ControlHelper.ThreadRunExt with this control as its first
            // argument; the other arguments are passed as they stand.
            ControlHelper.ThreadRunExt(this, () =>
            {
                // The using block disposes the settings file even if SetValue, Reload or Save
                // throws.
                using (SettingsFile settings = SettingsFile.Open(ProgramSettingsFilePath))
                {
                    // Each pair in lst is set by its key. A one-entry dictionary, as every Leave
                    // handler passes, changes one setting, and an empty one goes straight to Save.
                    lst.Keys.ToList().ForEach(k => { settings.SetValue(k, lst[k]); });
                    // Reload, when asked for, runs after the new values are set and before Save;
                    // every caller in this file leaves blnReload false.
                    if (blnReload)
                        settings.Reload();
                    settings.Save();
                }
            }, null, new Control[0], false, null, 200);
        }
        #endregion
    }
}
