/*
 * Settings page for the label printer. On load it lists the installed Windows printers and the
 * first USB printer path that libUsbContorl finds, then copies the saved label-print values from
 * SystemParas.Instance into the controls. The radio handlers then set which label sizes can be
 * chosen and which panels are shown. SaveSetPara reads the controls back into a new SystemParas
 * and saves it with SysParaOp.SaveParas, then re-initialises the shared label printer and gives it
 * the chosen label size and gap. SetPara_IsChanged is cleared at the end of load and of save, and
 * printType_CheckedChanged sets it when a radio button becomes checked.
 */
using WELVOLIN.Common;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using libUsbContorl;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCLabelPrinter : UserControl
    {
        public UCLabelPrinter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the page from SystemParas.Instance. The order matters: TagState and the
        /// direction handlers call SelectLabelSize, which checks a default size button, so the
        /// saved size choices are applied later in the method to override those defaults.
        /// </summary>
        private void UCLabelPrinter_Load(object sender, EventArgs e)
        {
            // This is a static Control property, so it turns off the cross-thread access check for
            // every control in the process, not just this page.
            CheckForIllegalCrossThreadCalls = false;
            // InstalledPrinters holds the names of the printers installed on this machine; these
            // names become the items of cboPrinters.
            PrinterSettings.StringCollection strPrinterColl = PrinterSettings.InstalledPrinters;

            if (strPrinterColl.Count > 0)
            {
                // Walks the collection by hand, skipping null entries and disposing the enumerator
                // when it supports IDisposable, which is what a foreach loop would do.
                IEnumerator printerEnumerator = strPrinterColl.GetEnumerator();
                while (printerEnumerator.MoveNext())
                {
                    object printerItem = printerEnumerator.Current;
                    if (printerItem == null)
                        continue;
                    cboPrinters.Items.Add(printerItem);
                }
                IDisposable disposableEnumerator = printerEnumerator as IDisposable;
                if (disposableEnumerator != null)
                    disposableEnumerator.Dispose();
            }

            // Only the first device path from mCurrentDevicePath is offered, and only when
            // FindUSBPrinter reports a printer, so cboUSB stays empty when no USB printer is
            // found.
            UsbOperation usb = new UsbOperation();
            Boolean printerFound = usb.FindUSBPrinter();
            if (printerFound)
            {
                cboUSB.Items.Add(usb.mCurrentDevicePath[0]);
            }

            //打印机类型为非电子标签打印机的话 就把连接类型改为打印机连接方式
            if (SystemParas.Instance.LabelPrint_LabelType.ToBool())
            {
                // In label-printer mode TagState picks the label size defaults. In the else branch
                // ptype_CheckedChanged is called directly so the ordinary-printer panel layout is
                // set even if no change event fires.
                radioLabelPrinter.Checked = true;
                TagState();
            }
            else
            {
                radioPrinter.Checked = true;
                ptype_CheckedChanged(this.radioPrinter, null);
            }

            // The stored USB path and driver name are restored by SelectedValue, so they are only
            // selected when they match an item added above.
            cboUSB.SelectedValue = SystemParas.Instance.LabelPrint_USBName; //打印机的类型
            cboPrinters.SelectedValue = SystemParas.Instance.LabelPrint_DriveName;

            // cboSerial keeps the COM port in Text and the baud rate in TextValue. With no stored
            // port, the baud falls back to "9600"; otherwise the stored baud is used.
            cboSerial.Text = SystemParas.Instance.LabelPrint_SerialCom;
            if (cboSerial.Text == "")
                cboSerial.TextValue = "9600";
            else
                cboSerial.TextValue = SystemParas.Instance.LabelPrint_SerialBaud;

            txtIp.InputText = SystemParas.Instance.LabelPrint_NetIP;
            txtPort.InputText = SystemParas.Instance.LabelPrint_NetPort;
            // The LAN box is checked only when the stored print type equals the NetPrint enum
            // name, which is the form SaveSetPara writes through ToString.
            chkLan.Checked = SystemParas.Instance.LabelPrint_PrintType == PrinterComType.NetPrint.ToString();

            chkChechState.Checked = SystemParas.Instance.LabelPrint_CheckState.ToBool();

            cboDPI.SelectedValue = SystemParas.Instance.LabelPrint_DPI;

            // Runs radioManualCutting_CheckedChanged with radioLabelPrinter as sender. That runs
            // GapState, then passes the sender on to radioCross_CheckedChanged, which only
            // refreshes sizes for a UCCheckBox sender.
            if (SystemParas.Instance.LabelPrint_LabelType.ToBool() == true)//标签打印机
            {
                radioLabelPrinter.Checked = true;
                radioManualCutting_CheckedChanged(this.radioLabelPrinter, EventArgs.Empty);
            }


            // A true direction means cross (landscape) printing. Here radioCross is passed as the
            // sender so the size refresh in radioCross_CheckedChanged can run.
            if (SystemParas.Instance.LabelPrint_Direction.ToBool() == true)//横印
            {
                radioCross.Checked = true;

                radioCross_CheckedChanged(this.radioCross, EventArgs.Empty);
            }
            else
                radioPortrait.Checked = true;

            // Comes after the mode and direction handlers so the saved size wins over the default
            // that SelectLabelSize just checked. A true value picks the first button of each pair.
            if (SystemParas.Instance.LabelPrint_Size_1.ToBool())
                rdoLabelSize_1_1.Checked = true;
            else
                rdoLabelSize_1_2.Checked = true;

            if (SystemParas.Instance.LabelPrint_Size_2.ToBool())
                rdoLabelSize_2_1.Checked = true;
            else
                rdoLabelSize_2_2.Checked = true;

            // Gap values are stored as strings and converted with ToInt for the numeric controls.
            numLabelGAP_1.Num = SystemParas.Instance.LabelPrint_JianJu_1.ToInt();

            int ivalue = 0;
            ivalue = SystemParas.Instance.LabelPrint_JianJu_2.ToInt();
            // The second gap falls back to the first when the stored value is not positive. For
            // example, JianJu_2 "0" and JianJu_1 "3" give numLabelGAP_2 = 3.
            if (ivalue > 0)
                numLabelGAP_2.Num = ivalue;
            else
                numLabelGAP_2.Num = SystemParas.Instance.LabelPrint_JianJu_1.ToInt();



            //词牌
            chkLabelName_1_1.Checked = SystemParas.Instance.LabelPrint_Location_Code_1.ToBool();
            // SaveSetPara writes each location field as its _Initial value when the box is checked
            // and as an empty string when not. Reading it back with ToBool turns that stored value
            // into the check state.
            chkLabelName_1_2.Checked = SystemParas.Instance.LabelPrint_Location_Code_2.ToBool();

            chkName_1_1.Checked = SystemParas.Instance.LabelPrint_Location_Name_1.ToBool();
            chkName_1_2.Checked = SystemParas.Instance.LabelPrint_Location_Name_2.ToBool();

            chkAddress_1_1.Checked = SystemParas.Instance.LabelPrint_Location_Address_1.ToBool();
            chkAddress_1_2.Checked = SystemParas.Instance.LabelPrint_Location_Address_2.ToBool();

            chkUnit_1_1.Checked = SystemParas.Instance.LabelPrint_Location_Unit_1.ToBool();
            chkUnit_1_2.Checked = SystemParas.Instance.LabelPrint_Location_Unit_2.ToBool();
            chkLabelSize_1_1.Checked = SystemParas.Instance.LabelPrint_Location_Size_1.ToBool();
            chkLabelSize_1_2.Checked = SystemParas.Instance.LabelPrint_Location_Size_2.ToBool();
            chkLabelLocation_1_1.Checked = SystemParas.Instance.LabelPrint_Location_Level_1.ToBool();
            chkLabelLocation_1_2.Checked = SystemParas.Instance.LabelPrint_Location_Level_2.ToBool();
            chkBarcode_1_1.Checked = SystemParas.Instance.LabelPrint_Location_Barcode_1.ToBool();
            chkBarcode_1_2.Checked = SystemParas.Instance.LabelPrint_Location_Barcode_2.ToBool();
            chkPrice_1_1.Checked = SystemParas.Instance.LabelPrint_Location_Price_1.ToBool();
            chkPrice_1_2.Checked = SystemParas.Instance.LabelPrint_Location_Price_2.ToBool();

            chkPeople_1_1.Checked = SystemParas.Instance.LabelPrint_Location_People_1.ToBool();
            chkPeople_1_2.Checked = SystemParas.Instance.LabelPrint_Location_People_2.ToBool();



            //判断设置是否改变
            SetPara_IsChanged = false;
        }

        /// <summary>
        /// Has no body. printers_DropDown attaches it to cboLabelCompetence.SelectedChangedEvent,
        /// so selection changes there do nothing here.
        /// </summary>
        void cboLabelCompetence_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks connection inputs for ordinary-printer mode only; in label-printer mode it
        /// returns true with no checks. Each failure shows a warning tip on the owning form and
        /// returns false.
        /// </summary>
        bool ptype_valid()
        {
            int ptype = 0;
            if (radioPrinter.Checked)                    //选中打印机
            {
                if (chkLan.Checked == true)   //打印机使用网络连接方式
                {
                    // With a LAN connection, IP and port only have to be non-empty here;
                    // SaveSetPara checks the IP format itself.
                    if (txtIp.InputText == "" || txtIp.InputText == null)
                    {
                        FrmTips.ShowTipsWarning(this.FindForm(), "请输入IP地址");
                        return false;
                    }
                    if (txtPort.InputText == "" || txtPort.InputText == null)
                    {
                        FrmTips.ShowTipsWarning(this.FindForm(), "请输入端口地址");
                        return false;
                    }
                }
                else
                {
                    // A SelectedValue that is not a string counts as no printer selected.
                    if (string.IsNullOrEmpty(cboPrinters.SelectedValue as string))
                    {
                        FrmTips.ShowTipsWarning(this.FindForm(), "请选择打印机");
                        return false;
                    }
                    // Picks the connection to check, in this order: USB if a USB value is
                    // selected, else serial if a baud value is set, else driver. For example, no
                    // USB selection, baud "9600" and an empty port text give ptype 2 and the
                    // serial-port warning.
                    ptype = 3;
                    if (cboUSB.SelectedValue != null)
                        ptype = 1;
                    else if (cboSerial.TextValue != null)
                        ptype = 2;

                    switch (ptype)
                    {
                        case 1:
                            if (String.IsNullOrEmpty(cboUSB.SelectedValue as string))
                            {
                                FrmTips.ShowTipsWarning(this.FindForm(), "请选择打印机usb路径");
                                return false;
                            }
                            break;
                        case 2:
                            if (String.IsNullOrEmpty(cboSerial.Text))
                            {
                                FrmTips.ShowTipsWarning(this.FindForm(), "请选择打印机串口");
                                return false;
                            }
                            break;
                        case 3:
                            if (String.IsNullOrEmpty(cboPrinters.SelectedValue as string))
                            {
                                FrmTips.ShowTipsWarning(this.FindForm(), "请选择打印机");
                                return false;
                            }
                            break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Read-only from outside. It becomes true when printType_CheckedChanged sees a radio
        /// become checked, and false after Load and after a successful SaveSetPara.
        /// </summary>
        public bool SetPara_IsChanged
        {
            get;
            private set;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <returns></returns>
        public bool SaveSetPara()
        {
            // Builds the connection description from the controls. The only early exit is an
            // invalid LAN IP, which returns false before anything is saved.
            PrinterEntity printer = new PrinterEntity();
            printer.IsCheckState = chkChechState.Checked;

            if (radioPrinter.Checked == true)                    //选中打印机
            {
                // Ordinary printers never cut, so the cutting type is fixed to NotCutting in this
                // mode.
                printer.PrinterName = cboPrinters.TextValue;
                printer.PrinterCuttingType = PrinterCuttingType.NotCutting;
                if (chkLan.Checked == true)   //使用网络连接方式
                {
                    // The IP must match RegularHelper.pattern_ip; the port is converted with ToInt
                    // without a format check.
                    if (Regex.IsMatch(txtIp.InputText, RegularHelper.pattern_ip))
                    {
                        printer.PrinterIP = txtIp.InputText;
                        printer.PrinterWithNetPort = (txtPort.InputText).ToInt();
                    }
                    else
                    {
                        FrmTips.ShowTipsWarning(this.FindForm(), "请输入正确的IP地址");
                        return false;
                    }
                }
                else
                {
                    printer.USB = cboUSB.SelectedValue as string;
                    printer.PrinterComNo = cboSerial.TextValue as string;
                    printer.PrinterBaud = cboSerial.TextValue.ToInt();
                }
            }
            else if (radioLabelPrinter.Checked == true)              //选中标签打印机
            {
                // For a label printer, manual cutting maps to NotCutting and any other choice maps
                // to AllCutting.
                printer.PrinterCuttingType = radioManualCutting.Checked ? PrinterCuttingType.NotCutting : PrinterCuttingType.AllCutting;

            }

            // Works out the label size from the selected size group. Group 1 gives 50x30 or 20x30,
            // and group 2 gives 90x70 or 50x30, depending on which button of the pair is checked.
            // If neither group radio is checked, size and gap keep the entity defaults.
            LabelPrinterEntity labelPrinter = new LabelPrinterEntity();
            labelPrinter.Direction = radioCross.Checked;
            if (radioLabelSize_1.Checked == true)
            {
                labelPrinter.LabelSize = rdoLabelSize_1_1.Checked ? new Size(50, 30) : new Size(20, 30);
                labelPrinter.GAP = numLabelGAP_1.Num.ToInt();
            }
            else if (radioLabelSize_2.Checked == true)
            {
                labelPrinter.LabelSize = rdoLabelSize_2_1.Checked ? new Size(90, 70) : new Size(50, 30);
                // Group 2 uses its own gap unless it is 0, then it falls back to group 1. For
                // example, numLabelGAP_2 0 and numLabelGAP_1 2 give GAP 2.
                if (numLabelGAP_2.Num.ToInt() != 0)
                    labelPrinter.GAP = numLabelGAP_2.Num.ToInt();
                else
                    labelPrinter.GAP = numLabelGAP_1.Num.ToInt();
            }

            int ivalue = 0;
            if (chkGAP_1_1.Checked == true)
            {
                ivalue += 1;
            }
            if (chkGAP_1_2.Checked == true)
            {
                ivalue += 2;
            }

            var printerClient = LabelPrinterFactory.CreatePrinter(labelPrinter, printer.PrinterComType);

            // The print type is chosen in this order: LAN gives NetPrint, a non-empty USB text
            // gives UsbPrint, a non-empty serial port gives SerialPrint, and otherwise
            // DriverPrint. It is stored as the enum name that Load compares against. Flags go
            // through ToString_YESNO, while the size choices are stored as "1" or an empty string.
            var sys = new SystemParas
                     {
                         LabelPrint_PrintType = (chkLan.Checked ? PrinterComType.NetPrint : !string.IsNullOrEmpty(cboUSB.TextValue) ? PrinterComType.UsbPrint : !string.IsNullOrEmpty(cboSerial.Text) ? PrinterComType.SerialPrint : PrinterComType.DriverPrint).ToString(),
                         LabelPrint_DriveName = cboPrinters.TextValue,
                         LabelPrint_USBName = cboUSB.TextValue,
                         LabelPrint_SerialCom = cboSerial.Text,
                         LabelPrint_SerialBaud = cboSerial.TextValue,
                         LabelPrint_DPI = cboDPI.SelectedValue as string,

                         LabelPrint_NetIP = txtIp.InputText,
                         LabelPrint_NetPort = txtPort.InputText,

                         LabelPrint_CheckState = SysParaOp.ToString_YESNO(chkChechState.Checked),

                         LabelPrint_LabelType = SysParaOp.ToString_YESNO(this.radioLabelPrinter.Checked),

                         LabelPrint_Direction = SysParaOp.ToString_YESNO(radioCross.Checked),
                         LabelPrint_Size_1 = rdoLabelSize_1_1.Checked ? "1" : "",
                         LabelPrint_Size_2 = rdoLabelSize_2_1.Checked ? "1" : "",
                         LabelPrint_JianJu_1 = numLabelGAP_1.Num.ToString(),
                         LabelPrint_JianJu_2 = numLabelGAP_2.Num.ToString(),

                         LabelPrint_Location_Code_1 = chkLabelName_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_Code_1_Initial : "",
                         LabelPrint_Location_Code_2 = chkLabelName_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_Code_2_Initial : "",
                         LabelPrint_Location_Name_1 = chkName_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_Name_1_Initial : "",
                         LabelPrint_Location_Name_2 = chkName_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_Name_2_Initial : "",
                         LabelPrint_Location_Address_1 = chkAddress_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_Address_1_Initial : "",
                         LabelPrint_Location_Address_2 = chkAddress_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_Address_2_Initial : "",
                         LabelPrint_Location_Unit_1 = chkUnit_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_Unit_1_Initial : "",
                         LabelPrint_Location_Unit_2 = chkUnit_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_Unit_2_Initial : "",
                         LabelPrint_Location_Size_1 = chkLabelSize_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_Size_1_Initial : "",
                         LabelPrint_Location_Size_2 = chkLabelSize_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_Size_2_Initial : "",
                         LabelPrint_Location_Level_1 = chkLabelLocation_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_Level_1_Initial : "",
                         LabelPrint_Location_Level_2 = chkLabelLocation_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_Level_2_Initial : "",
                         LabelPrint_Location_Barcode_1 = chkLabelBarcode_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_Barcode_1_Initial : "",
                         LabelPrint_Location_Barcode_2 = chkLabelBarcode_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_Barcode_2_Initial : "",
                         LabelPrint_Location_Price_1 = chkLabelPrice_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_Price_1_Initial : "",
                         LabelPrint_Location_Price_2 = chkLabelPrice_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_Price_2_Initial : "",
                         LabelPrint_Location_People_1 = chkLabelPeople_1_1.Checked ? SystemParas.Instance.LabelPrint_Location_People_1_Initial : "",
                         LabelPrint_Location_People_2 = chkLabelPeople_1_2.Checked ? SystemParas.Instance.LabelPrint_Location_People_2_Initial : ""

                     };

            // Only the connection fields and DPI are copied onto the running SystemParas.Instance,
            // and only when they differ. This way the singleton holds the new connection before
            // the printer is re-initialised below. The label layout fields reach storage only
            // through SaveParas(sys).
            if (SystemParas.Instance.LabelPrint_PrintType != sys.LabelPrint_PrintType)
                SystemParas.Instance.LabelPrint_PrintType = sys.LabelPrint_PrintType;

            if (SystemParas.Instance.LabelPrint_DriveName != sys.LabelPrint_DriveName)
                SystemParas.Instance.LabelPrint_DriveName = sys.LabelPrint_DriveName;

            if (SystemParas.Instance.LabelPrint_USBName != sys.LabelPrint_USBName)
                SystemParas.Instance.LabelPrint_USBName = sys.LabelPrint_USBName;

            if (SystemParas.Instance.LabelPrint_SerialCom != sys.LabelPrint_SerialCom)
                SystemParas.Instance.LabelPrint_SerialCom = sys.LabelPrint_SerialCom;

            if (SystemParas.Instance.LabelPrint_SerialBaud != sys.LabelPrint_SerialBaud)
                SystemParas.Instance.LabelPrint_SerialBaud = sys.LabelPrint_SerialBaud;

            if (SystemParas.Instance.LabelPrint_DPI != sys.LabelPrint_DPI)
                SystemParas.Instance.LabelPrint_DPI = sys.LabelPrint_DPI;



            if (SystemParas.Instance.LabelPrint_NetIP != sys.LabelPrint_NetIP)
                SystemParas.Instance.LabelPrint_NetIP = sys.LabelPrint_NetIP;

            if (SystemParas.Instance.LabelPrint_NetPort != sys.LabelPrint_NetPort)
                SystemParas.Instance.LabelPrint_NetPort = sys.LabelPrint_NetPort;

            // Saves the whole parameter set built from the controls, including the label size,
            // direction and location fields that the singleton does not receive above.
            SysParaOp.SaveParas(sys);
            // The label printer is set up again from the saved connection and takes the page's label geometry.
            WELVOLIN.POS.Helpers.Common.InitLabelPrinter();
            // When re-initialisation leaves no current printer, the label size and gap from this
            // page are not applied.
            if (WELVOLIN.POS.Helpers.Common.CurrentLabelPrinter != null)
            {
                WELVOLIN.POS.Helpers.Common.CurrentLabelPrinter.CurrentPrinter.LabelSize = labelPrinter.LabelSize;
                WELVOLIN.POS.Helpers.Common.CurrentLabelPrinter.CurrentPrinter.GAP = labelPrinter.GAP;
            }

            // Marks the page as unchanged; reaching here always returns true.
            SetPara_IsChanged = false;

            return true;
        }

        /// <summary>
        /// Switching between printer and label-printer mode updates the second gap's visibility
        /// first, then the size buttons and the cutting-position list.
        /// </summary>
        void radioLabelPrinter_CheckedChanged(object sender, EventArgs e)
        {
            GapState();
            TagState();
        }

        /// <summary>
        /// Both branches reset the size buttons through SelectLabelSize and reload the
        /// cutting-position list, and both leave txtEditCompetence and cboLabelCompetence hidden.
        /// The ordinary-printer branch also runs the serial combo's Leave handler.
        /// </summary>
        void TagState()
        {
            if (radioLabelPrinter.Checked == true)
            {


                SelectLabelSize();

                printers_DropDown(cboLabelSize_1_1, EventArgs.Empty);

                txtEditCompetence.Visible = false;
                cboLabelCompetence.Visible = false;

            }
            else
            {
                SelectLabelSize();

                printers_DropDown(cboLabelSize_1_1, EventArgs.Empty);

                txtEditCompetence.Visible = false;

                cboLabelCompetence.Visible = true;

                //note:隐藏的
                cboLabelCompetence.Visible = false;

                cboSerial_Leave(this.cboSerial, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The second gap input and its label are shown only while size group 2 is selected;
        /// SaveSetPara reads numLabelGAP_2 only in that case.
        /// </summary>
        void GapState()
        {
            if (radioLabelSize_2.Checked == true)//标签打印机
            {
                label_1.Visible = true;
                numLabelGAP_2.Visible = true;
            }
            else
            {
                label_1.Visible = false;
                numLabelGAP_2.Visible = false;
            }
        }

        /// <summary>
        /// Sets the size buttons from direction and mode, using the sizes from SaveSetPara:
        /// 1_1=50x30, 1_2=20x30, 2_1=90x70, 2_2=50x30. Cross with a label printer checks 1_1 and
        /// enables 1_1 and 2_1. Cross with a printer checks 2_1 and enables 1_2 and 2_1. Portrait
        /// with a label printer checks 1_2 and enables 1_1, 1_2 and 2_2. Portrait with a printer
        /// checks 2_2 and enables 1_2 and 2_2. Every call overwrites the current size choice.
        /// </summary>
        void SelectLabelSize()
        {
            if (radioCross.Checked == true)     //横印50*30
            {
                if (radioLabelPrinter.Checked == true)     //标签打印机 50*30   90*70
                {
                    rdoLabelSize_1_1.Checked = true;

                    rdoLabelSize_1_1.Enabled = true;
                    rdoLabelSize_1_2.Enabled = false;
                    rdoLabelSize_2_1.Enabled = true;
                    rdoLabelSize_2_2.Enabled = false;
                }
                else                                        //打印机   90*70   50*30
                {
                    rdoLabelSize_2_1.Checked = true;

                    rdoLabelSize_1_1.Enabled = false;
                    rdoLabelSize_1_2.Enabled = true;
                    rdoLabelSize_2_1.Enabled = true;
                    rdoLabelSize_2_2.Enabled = false;
                }
            }
            else// 竖印 20*30
            {
                if (radioLabelPrinter.Checked == true)     //标签打印机 20*30 50*30
                {
                    rdoLabelSize_1_2.Checked = true;

                    rdoLabelSize_1_1.Enabled = true;
                    rdoLabelSize_1_2.Enabled = true;
                    rdoLabelSize_2_1.Enabled = false;
                    rdoLabelSize_2_2.Enabled = true;
                }
                else                                        //打印机   50*30 20*30
                {
                    rdoLabelSize_2_2.Checked = true;

                    rdoLabelSize_1_1.Enabled = false;
                    rdoLabelSize_1_2.Enabled = true;
                    rdoLabelSize_2_1.Enabled = false;
                    rdoLabelSize_2_2.Enabled = true;
                }
            }
        }

        // 直线标签打印机 垂直 30*20
        // 标签打印机 水平 50*30
        //打印机   水平  90*70
        //全名  标签打印机  垂直 20*30
        //        打印机  垂直  50*30
        private void radioCross_CheckedChanged(object sender, EventArgs e)
        {
            // Only a UCCheckBox sender triggers the size refresh; any other sender, including a
            // null one, does nothing.
            if (sender != null && sender is UCCheckBox)
            {
                SelectLabelSize();

                printers_DropDown(cboLabelSize_1_1, EventArgs.Empty);

            }
        }

        /// <summary>
        /// These three handlers have no body.
        /// </summary>
        void rdoLabelPrinterPoint_1_CheckedChanged(object sender, EventArgs e)
        {
        }

        void rdoLabelPrinterPoint_2_CheckedChanged(object sender, EventArgs e)
        {
        }

        void cboLabelCompetence_DropDown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ignores the sender and always binds cboLabelCompetence to
        /// PrinterCuttingPostion.COLLECTION, whichever control raised the call.
        /// </summary>
        void printers_DropDown(object sender, EventArgs e)
        {
            ModelListOp<PrinterCuttingPostion> modelOp = new ModelListOp<PrinterCuttingPostion>();
            modelOp.DataSource = PrinterCuttingPostion.COLLECTION;
            cboLabelCompetence.SelectedChangedEvent += cboLabelCompetence_SelectedIndexChanged;
            cboLabelCompetence.SetModelList(modelOp);
        }

        void cboLabelSize_DropDown(object sender, EventArgs e)
        {
            // With a Tag set, both size combos are loaded from the same list held in
            // cboLabelSize_1_1.Tag. The casts require that Tag to be a ModelListOp<string>, or an
            // InvalidCastException is thrown.
            if (cboLabelSize_1_1.Tag != null)
            {
                (cboLabelSize_1_2 as WELVOLIN.Controls.Controls.UCComboBox).SelectedChangedEvent += cboLabelSize_1_1.Tag as EventHandler;
                cboLabelSize_1_1.SetModelList((ModelListOp<string>)cboLabelSize_1_1.Tag);
                cboLabelSize_1_2.SetModelList((ModelListOp<string>)cboLabelSize_1_1.Tag);
            }
        }

        void DropDown_Location_New(object sender, EventArgs e)
        {
            // Same pattern as cboLabelSize_DropDown, using cboLabelLocation_1_1.Tag as the shared
            // list for both location combos.
            if (cboLabelLocation_1_1.Tag != null)
            {
                (cboLabelLocation_1_2 as WELVOLIN.Controls.Controls.UCComboBox).SelectedChangedEvent += cboLabelLocation_1_1.Tag as EventHandler;
                cboLabelLocation_1_1.SetModelList((ModelListOp<string>)cboLabelLocation_1_1.Tag);
                cboLabelLocation_1_2.SetModelList((ModelListOp<string>)cboLabelLocation_1_1.Tag);
            }
        }

        void printCompetence_CheckedChanged(object sender, EventArgs e)
        {
            // The custom-code label and text box are hidden in both directions. Cross printing
            // labels the first box of each pair "shelf code" and enables only it, while portrait
            // labels it "shelf barcode" and enables only the second box.
            if (radioCross.Checked == true)
            {

                lblEditlabelName_1_1.Visible = false;//标签打印机自定义编码隐藏
                txtEditCodeValue_1_1.Visible = false;
                lblEditlabelName_1_2.Visible = false;
                txtEditCodeValue_1_2.Visible = false;

                chkGAP_1_1.Text = "货架编码";
                chkGAP_1_2.Text = "货架条码";
                chkGAP_1_1.Enabled = true;
                chkGAP_1_2.Enabled = false;

                chkLabelName_1_1.Text = "货架编码";
                chkLabelName_1_2.Text = "货架条码";
                chkLabelName_1_1.Enabled = true;
                chkLabelName_1_2.Enabled = false;
            }
            else
            {

                //note:标签打印机自定义编码去掉了即隐藏
                lblEditlabelName_1_1.Visible = false;
                txtEditCodeValue_1_1.Visible = false;
                lblEditlabelName_1_2.Visible = false;
                txtEditCodeValue_1_2.Visible = false;

                chkGAP_1_1.Text = "货架条码";
                chkGAP_1_2.Text = "货架编码";
                chkGAP_1_1.Enabled = false;
                chkGAP_1_2.Enabled = true;

                chkLabelName_1_1.Text = "货架条码";
                chkLabelName_1_2.Text = "货架编码";
                chkLabelName_1_1.Enabled = false;
                chkLabelName_1_2.Enabled = true;
            }

        }

        void cboAddress_DropDown(object sender, EventArgs e)
        {
        }

        void cboLabelNums_DropDown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Has no body; being public virtual, a derived control can override it.
        /// </summary>
        public virtual void CboLabelNums_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void printType_CheckedChanged(object sender, EventArgs e)
        {
            // The sender must be a UCRadioButton, or the as-cast yields null and reading Checked
            // throws. Only the radio that becomes checked marks the page as changed.
            UCRadioButton radio = sender as UCRadioButton;
            if (radio.Checked)
            {
                SetPara_IsChanged = true;
            }
        }

        private void radioManualCutting_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the original sender on, so the size refresh in radioCross_CheckedChanged only
            // runs when that sender is a UCCheckBox.
            GapState();
            radioCross_CheckedChanged(sender, null);
        }

        private void cboLabelAlignment_DropDown(object sender, EventArgs e)
        {
            // While the custom alignment text box is shown, opening the alignment list selects
            // "1".
            if (txtEditCompetence.Visible)
                cboAlignment.SelectedValue = "1";
        }

        private void txtEditAlignment_Leave(object sender, EventArgs e)
        {
            // Leaving the text box empty puts back "1", so the value is never blank after focus
            // leaves it.
            if (string.IsNullOrEmpty(txtEditCompetence.InputText))
                txtEditCompetence.InputText = "1";
        }

        private void ptype_CheckedChanged(object sender, EventArgs e)
        {

            // pnlLine is shown first and then hidden again in the manual-cutting case. In printer
            // mode without manual cutting, the method forces cross direction and refreshes sizes
            // and the cutting list. In label-printer mode, pnlLeft stays visible while radioCross
            // and pnlLine are hidden.
            if (radioPrinter.Checked)
            {
                pnlLine.Visible = true;
                if (this.radioManualCutting.Checked == false)              //使用点阵打印机才能设置打印机切纸位置
                {
                    pnlLeft.Visible = true;
                    radioCross.Visible = true;
                    this.labelType.Visible = false;
                    radioCross.Checked = true;
                    SelectLabelSize();
                    printers_DropDown(this.cboLabelSize_1_1, EventArgs.Empty);
                }
                else                                         //标签打印机
                {
                    pnlLeft.Visible = false;
                    radioCross.Visible = true;
                    pnlLine.Visible = false;
                    this.labelType.Visible = false;
                }
            }
            else                                        //标签打印机
            {
                pnlLeft.Visible = true;
                radioCross.Visible = false;
                pnlLine.Visible = false;
            }
        }

        #region 货架
        private void cboDPI_DropDown(object sender, EventArgs e)
        {
            // Passes a null sender. printers_DropDown ignores the sender and refills
            // cboLabelCompetence with the cutting-position list.
            printers_DropDown(cboDPI, null);
        }
        #endregion
    }
}
