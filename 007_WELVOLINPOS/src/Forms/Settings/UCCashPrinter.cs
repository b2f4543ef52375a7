/*
 * Loads the stored cash-printer settings from the shared SystemParas.Instance into a settings
 * panel of radio buttons, combo boxes, check boxes and an IP text box. The constructor builds the
 * controls and then attaches Leave handlers to the inner txtInput of the header/footer text boxes
 * and of the IP box. When the control loads, LoadData fills every control from one read of the
 * settings, then SetFoucs runs on the control, and only after that is timer1 started. Several
 * choices turn on exact string matches against enum names, and each falls back to a fixed default
 * when nothing matches.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        /// <summary>
        /// Starts empty; as a list rather than a dictionary it keeps insertion order and allows the
        /// same string key to appear more than once.
        /// </summary>
        private List<KeyValuePair<string, PrintItem>> lstPrintItems = new List<KeyValuePair<string, PrintItem>>();
        private IContainer components;
        private Label label1;
        private UCSplitLine_H ucSplitLine_H1;
        private Panel panel1;
        private Panel panel2;
        private Label label2;
        private Label label3;
        private Panel panel3;
        private Label label4;
        private Label label5;
        private Panel panel4;
        private Label label6;
        private Label label7;
        private Label label8;
        private UCSplitLine_H ucSplitLine_H2;
        private Label label9;
        private Panel panel5;
        private UCNumTextBox ucNumTextBox1;
        private Label label10;
        private UCNumTextBox ucNumTextBox2;
        private Label label11;
        private Label label12;
        private UCSplitLine_H ucSplitLine_H3;
        private Panel panel6;
        private Panel panel7;
        private UCSplitLine_H ucSplitLine_H4;
        private Label label13;
        private Panel panel8;
        private Label label14;
        private Panel panel9;
        private UCTextBoxEx txtHeadSetting_Title;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private UCTextBoxEx txtPrinter_zh_2616_IP;
        private Panel panel13;
        private UCTextBoxEx txtHeadSetting_End5;
        private Label label15;
        private Panel panel14;
        private UCTextBoxEx txtHeadSetting_End4;
        private Label label16;
        private Panel panel15;
        private UCTextBoxEx txtHeadSetting_End3;
        private Label label17;
        private Panel panel16;
        private UCTextBoxEx txtHeadSetting_End2;
        private Label label18;
        private Panel panel17;
        private UCTextBoxEx txtHeadSetting_End1;
        private Label label19;
        private Panel panel18;
        private UCTextBoxEx txtHeadSetting_Shop;
        private Label label20;
        private Panel panel19;
        private TableLayoutPanel tableLayoutPanel1;
        private UCSplitLine_H ucSplitLine_H5;
        private Label label21;
        private Panel panel20;
        private Panel panel21;
        private Panel panel22;
        private Label label22;
        private Label label23;
        private Panel panel23;
        private Label label24;
        private Panel panel24;
        private Label label25;
        private UCNumTextBox ucNumTextBox3;
        private UCSplitLine_H ucSplitLine_H6;
        private Label label26;
        private UCNumTextBox ucNumTextBox4;
        private UCNumTextBox ucNumTextBox5;
        private UCNumTextBox ucNumTextBox6;
        private UCNumTextBox ucNumTextBox7;
        private Panel panel25;
        private Label label27;
        private Panel panel26;
        private Panel panel27;
        private UCNumTextBox ucNumTextBox8;
        private Label label28;
        private Panel panel28;
        private UCNumTextBox ucNumTextBox9;
        private Label label29;
        private Panel panel29;
        private UCNumTextBox ucNumTextBox10;
        private Label label30;
        private UCSplitLine_H ucSplitLine_H7;
        private Label label31;
        private Panel panel30;
        private Panel panel31;
        private Label label32;
        private UCBtnExt ucBtnExt1;
        private Label label33;
        private Panel panel32;
        private Panel panel33;
        private Panel panel34;
        private Panel panel35;
        private Panel panel36;
        private Panel panel37;
        private Label label34;
        private Panel panel38;
        private Label label35;
        private System.Windows.Forms.Timer timer1;
        private UCRadioButton rdPrinterType_HuaCheng;
        private UCRadioButton rdPrinterType_JinFeng;
        private UCRadioButton rdPrinterType_HJ80ShuangPin;
        private UCRadioButton rdPrinterType_Other;
        private UCComboBox cmbPZBBeginningType;
        private UCComboBox cmbPZBBeginningContent;
        private UCComboBox cmbBaudRate;
        private UCComboBox cmbPort;
        private UCCheckBox chkAutoCut;
        private UCCheckBox chkIsPZBEndingNo;
        private UCCheckBox chkPZBEndSum;
        private UCCheckBox chkPZBStartSum;
        private UCRadioButton rdPrintMode_3;
        private UCRadioButton rdPrintFormat_2;
        private UCRadioButton rdPrintFormat_1;
        private UCRadioButton rdPrintMode_2;
        private UCRadioButton rdPrintMode_1;
        private UCCheckBox ucCheckBox1;
        private UCCheckBox ucCheckBox2;
        private UCCheckBox ucCheckBox3;
        private UCCheckBox ucCheckBox4;
        private UCCheckBox ucCheckBox5;
        private UCCheckBox ucCheckBox6;
        private UCCheckBox ucCheckBox7;
        private UCCheckBox ucCheckBox8;
        private UCCheckBox ucCheckBox9;
        private UCCheckBox ucCheckBox10;
        private UCCheckBox ucCheckBox11;
        private UCCheckBox ucCheckBox12;
        private UCComboBox cmbPZBEndingType;

        /// <summary>
        /// The order matters: the Leave subscriptions reach into child controls that exist only
        /// once InitializeComponent has created them.
        /// </summary>
        public UCCashPrinter()
        {
            // Must stay first; the txtInput members used below would be null before it runs, and
            // subscribing to them would throw.
            InitializeComponent();

            // The handlers are attached to the inner txtInput, not to the wrapper control, so they
            // fire when focus leaves the actual editing box.
            txtHeadSetting_End1.txtInput.Leave += new EventHandler(txtHeadSetting_End1_Leave);
            txtHeadSetting_End2.txtInput.Leave += new EventHandler(txtHeadSetting_End2_Leave);
            txtHeadSetting_End3.txtInput.Leave += new EventHandler(txtHeadSetting_End3_Leave);
            txtHeadSetting_End4.txtInput.Leave += new EventHandler(txtHeadSetting_End4_Leave);
            txtHeadSetting_End5.txtInput.Leave += new EventHandler(txtHeadSetting_End5_Leave);
            txtHeadSetting_Title.txtInput.Leave += new EventHandler(txtHeadSetting_Title_Leave);
            txtHeadSetting_Shop.txtInput.Leave += new EventHandler(txtHeadSetting_Shop_Leave);
            // Uses a method group instead of new EventHandler(...), but it attaches the handler
            // the same way as the lines above.
            txtPrinter_zh_2616_IP.txtInput.Leave += printer_txtPrintIP_Leave;
        }

        /// <summary>
        /// LoadData, then SetFoucs, then the timer; each step works on controls already filled by
        /// the one before.
        /// </summary>
        private void UCCashPrinter_Load(object sender, EventArgs e)
        {
            LoadData();
            // Runs after LoadData, so it acts on controls that already show their stored values.
            SetFoucs(this);
            // Enabled last, so the first Tick on the UI thread cannot come before the controls are
            // filled.
            timer1.Enabled = true;
        }

        private void LoadData()
        {
            // Read once into a local, so every control below is filled from the same settings
            // instance.
            var setting = SystemParas.Instance;
            // The printer type (PrinterComType name) selects driver, serial or network. Any other
            // value, including null or empty, checks rdPrinterType_HJ80ShuangPin (USB).
            if (setting.Print_PrintType == nameof(PrinterComType.DriverPrint))
            {
                // The == comparisons are ordinal and case-sensitive; a stored "serialprint" in
                // lower case matches nothing and ends in the else branch.
                rdPrinterType_HuaCheng.Checked = true;
            }
            else if (setting.Print_PrintType == nameof(PrinterComType.SerialPrint))
            {
                rdPrinterType_JinFeng.Checked = true;
            }
            else if (setting.Print_PrintType == nameof(PrinterComType.NetPrint))
            {
                rdPrinterType_Other.Checked = true;
            }
            else
            {
                rdPrinterType_HJ80ShuangPin.Checked = true;
            }

            // These values are assigned as stored; no range or presence check is done here before
            // they reach the combo boxes.
            cmbBaudRate.SelectedValue = setting.Print_SerialBaud;
            cmbPort.SelectedValue = setting.Print_SerialCom;
            cmbPZBBeginningType.SelectedValue = setting.Print_PaperEndNullRows_58;
            // Unlike its neighbours, this value goes through SelectedText, and the IP below goes
            // straight into InputText.
            cmbPZBBeginningContent.SelectedText = setting.Print_NetPort;
            txtPrinter_zh_2616_IP.InputText = setting.Print_NetIP;
            cmbPZBEndingType.SelectedValue = setting.Print_PrintCount_58;
            // The flags are stored as text and converted with Ext.ToBool. A change to how they
            // are saved must stay readable by that conversion.
            chkAutoCut.Checked = setting.Print_CuttingType == nameof(PrinterCuttingType.AllCutting);
            // Each flag is converted on its own, so one unreadable flag does not affect the other
            // two boxes.
            chkPZBStartSum.Checked = Ext.ToBool(setting.Print_CheckStateA);
            chkPZBEndSum.Checked = Ext.ToBool(setting.Print_CheckStateB);
            chkIsPZBEndingNo.Checked = Ext.ToBool(setting.Print_CheckStateC);

            // The cutting type: no cut and half cut are matched explicitly. Any other value,
            // including a missing one, checks rdPrintMode_3 (full cut).
            if (setting.Print_CuttingType == nameof(PrinterCuttingType.NotCutting))
            {
                rdPrintMode_1.Checked = true;
            }
            else if (setting.Print_CuttingType == nameof(PrinterCuttingType.HalfCutting))
            {
                rdPrintMode_2.Checked = true;
            }
            else
            {
                // A null or unknown cutting type lands here but still leaves chkAutoCut unchecked,
                // because that box matches only AllCutting; e.g. a null value gives rdPrintMode_3
                // checked and chkAutoCut cleared.
                rdPrintMode_3.Checked = true;
            }

            // Any paper size other than 58 checks rdPrintFormat_2 (80 mm), so one format is always
            // selected.
            if (setting.Print_PaperSize == "58")
            {
                rdPrintFormat_1.Checked = true;
            }
            else
            {
                // Only the exact string "58" selects the first format; values such as "58mm", "
                // 58" or null all fall through to here.
                rdPrintFormat_2.Checked = true;
            }
        }

    }
}
