/*
 * Builds the peripheral settings page entirely in code as one top-down flow of groups: cash
 * drawer, customer display, display test, scale barcode format, serial scale, and a grid of
 * barcode scales with its buttons. The constructor runs in a fixed order: it creates the controls,
 * repairs the customer display setting, loads saved values from SystemParas while the loading flag
 * is set, and only then subscribes the handlers. That order means the initial value assignments
 * raise no save handlers. Many fields are second names for one control, made by chained
 * assignment, so either name reaches the same instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.Utils;

using static WELVOLIN.POS.Forms.Settings.SettingsView;

namespace WELVOLIN.POS.Forms.Settings
{
    // The view and constructor of UCPeripheral (version A: .DeviceOptions .BarcodeScales .WeighingScale .StoredSettings), which the first commit lacks
    // (its .cs/.Designer belong to other layouts): cash drawer, customer display, scale barcode format,
    // serial scale and networked barcode scales. The obfuscated names of .DeviceOptions/.WeighingScale are declared as they
    // are; where one names the same control as a plain name of .BarcodeScales/.StoredSettings, it refers to that control.
    public partial class UCPeripheral
    {
        /// <summary>
        /// Component container, created first in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC;
        /// <summary>True while the page loads its values, so the serial-scale handlers save nothing.</summary>
        private bool CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL;
        /// <summary>
        /// Data access for weight-scale records; the field on the next line is set to this same
        /// instance in InitializeComponent, so both names share one BaseBll.
        /// </summary>
        private BaseBll<WELVOLIN_WeightScale> dbWeight = new BaseBll<WELVOLIN_WeightScale>();
        private BaseBll<WELVOLIN_WeightScale> DDGFNGLOGLHDKHBHKFGODOHDFBHEIDOJGJGC;

        // cash drawer
        private UCCheckBox chkPrint_AfterPrintOpenCashBox, MAIIJLJIEPBEAFHNMNPAEBJCFJHOMGELDCPO;
        private UCComboBox cboPrint_CashBoxPort, CBCNNJLFCLBBAOAJNLDMFMJJDLICCMLPLBNA;
        /// <summary>
        /// Both names hold the same baud-rate combo box, assigned in one chained statement.
        /// </summary>
        private UCComboBox cboPrint_CashBoxBaudRate, cboBoxBaud;
        private UCTextBoxEx txtPrint_CashBoxCMD, LJDMOIAADEGKNMDCABFBHKLDLCEPPMAIDKEK;
        private Control JKEFHHKNGNGOMKLMEHLMHOIBOOKPCOELEFJI, MGOMCPGLKJFFEDKPLODGJOEOEPIHJHGEFAAF;
        private UCComboBox HDFBLANJFDGJADABBCEFGHDFAJMEEGLCNFDD;
        private UCRadioButton EGMIGMBLPJGMMFGHJNJCHOECEIPOMJDLEDOO;
        private UCTextBoxEx txtPrint_CashBoxProcessFile, txtFileCash;
        private UCBtnExt button1, btnTestCash;
        // customer display
        private UCComboBox cboFileDisplayComNumber, display_cboCom, cboFileDisplayBaudRate, display_cboRate;
        private UCComboBox FKPOFMOLMOINJPAGAPKGDAIIGNANAEPACHDM;
        /// <summary>
        /// Each name on this line is the same check box as the name in the same position on the
        /// next line; display_chbType, without a digit, is the third one ("收款").
        /// </summary>
        private UCCheckBox rdbFileDisplayType1, rdbFileDisplayType2, rdbFileDisplayType3, rdbFileDisplayType4;
        private UCCheckBox display_chbType1, display_chbType2, display_chbType, display_chbType4;
        private UCRadioButton display_rdoType1, display_rdoType2, display_rdoType3, display_rdoType4;
        private UCTextBoxEx display_txtLine1;
        private UCBtnExt btnTestDisplay;
        // scale barcode format
        private UCRadioButton rdoBalanceCodeDAU, rdoBalanceCodeYB, rdoBalanceCodeMETTLER, rdoBalanceCodeMETTLER2, rdoBalanceCodeDAU2, rdoBalanceCodeAoy;
        private UCRadioButton rdbBalanceCodeType3;
        private UCTextBoxEx txtBalanceCodePrefix;
        // serial scale
        private UCComboBox KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO, AGNKGEMCNFOBOIJCLBAEKPGDOAMMMOMHKAPF;
        private UCComboBox CPGIDNFCIKCFMEELJLFODNACIAGKHGCBPNHJ, cboHotKeyCom;
        private UCComboBox JPMPBOOAHJPBFJMIMELNGPHOGNMMCBDCAGBA, cboHotKeyBaudRate, IMKNLHHAFGEOABNDOGOKIFEEOBDHGLFGBFLP;
        private UCComboBox LMDJIBPBOLFDPLGKCGHMGNPHHCPGLMELDBJN, txtHotKeySize;
        private UCComboBox KMMBAMIMJGODAAJMBOMEJAHHBDIMEFDDNAIN, cboHotKeyStopBit;
        private UCComboBox AKGPOGNKIJHBEPEPNGEHMGPAJHFBFEMAHLCH, txtHotKeyParity;
        private UCComboBox ANCMIAGCILINCHMCFKDEPKFKAENHCCKGOBAP;
        private UCCheckBox AIFKJBLDLIIPKAIBOFKJBDCAACCKHIPONHCL, GCALLMKLADNFIDGMNNALFEFOBOJGFANDDKCH, txtHotKeyScanCode;
        private Label DNEIEKPBLGBDIOLJIAHKILPLBKPLADEDMNFP, lblResult;
        private UCBtnExt ucBtnExt1;
        // networked barcode scales
        private DataGridView dataGridView2, LNPBFPNKOMDHHLOAFIBNGANIOPCMOBBPFKKI;
        private UCBtnExt btnAddWeight, btnModelWeight, btnDeleteWeight, btnDownloadWeight, btnSetHotKey, btnDownloadWeightAll;

        /// <summary>
        /// Sets the loading flag before anything reads settings and clears it as the last step, so
        /// handlers that test it save nothing while the page loads.
        /// </summary>
        public UCPeripheral()
        {
            InitializeComponent();
            CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL = true;
            // A null setting becomes "", which splits into one part, so it is reset as well; "1,0"
            // has two parts and is reset, while "1,0,1,0" is kept. After this step InitData always
            // sees at least four comma-separated entries.
            if ((SystemParas.Instance.CustomerDisplayShowType ?? "").Split(',').Length < 4)
            {
                SystemParas.Instance.CustomerDisplayShowType = "0,0,0,0";
            }
            InitData();
            // An empty or null saved scale name selects the "-1" placeholder entry instead of
            // leaving the combo box unselected.
            KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO.SelectedValue = string.IsNullOrEmpty(SystemParas.Instance.WeightScale_Name) ? "-1" : SystemParas.Instance.WeightScale_Name;
            ANCMIAGCILINCHMCFKDEPKFKAENHCCKGOBAP.SelectedValue = SystemParas.Instance.WeightScale_Time;
            AIFKJBLDLIIPKAIBOFKJBDCAACCKHIPONHCL.Checked = SystemParas.Instance.WeightScale_Type.ToBool();
            foreach (var r in new[] { rdoBalanceCodeDAU, rdoBalanceCodeYB, rdoBalanceCodeMETTLER, rdoBalanceCodeMETTLER2, rdoBalanceCodeDAU2, rdoBalanceCodeAoy })
            {
                // Checks exactly the radio whose Tag matches the saved code; if the code is null
                // or unknown, none of the six is checked.
                r.Checked = r.Tag as string == SystemParas.Instance.BalanceCodeType;
            }
            LoadWeight();
            WireEvents();
            CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL = false;
        }

        /// <summary>
        /// Called only after all values are loaded, so setting SelectedValue or Checked in the
        /// constructor never reaches these handlers.
        /// </summary>
        private void WireEvents()
        {
            chkPrint_AfterPrintOpenCashBox.CheckedChangeEvent += chbAfterPrintOpenCash_CheckedChanged;
            cboPrint_CashBoxPort.SelectedChangedEvent += cboBoxCom_SelectedIndexChanged;
            cboPrint_CashBoxBaudRate.SelectedChangedEvent += cboBoxBaud_TextChanged;
            // The drawer command is handled when focus leaves the inner text box, once per edit
            // rather than on every keystroke.
            txtPrint_CashBoxCMD.txtInput.Leave += rdoCashType_CheckedChanged;
            button1.BtnClick += button1_Click;
            btnTestCash.BtnClick += btnTestCash_BtnClick;
            cboFileDisplayComNumber.SelectedChangedEvent += display_cboCom_SelectedIndexChanged;
            cboFileDisplayBaudRate.SelectedChangedEvent += display_cboRate_TextChanged;
            foreach (var c in new[] { rdbFileDisplayType1, rdbFileDisplayType2, rdbFileDisplayType3, rdbFileDisplayType4 })
            {
                // All four display check boxes share one handler, which must work out from the
                // sender which one changed.
                c.CheckedChangeEvent += display_chbType_CheckedChanged;
            }
            foreach (var r in new[] { display_rdoType1, display_rdoType2, display_rdoType3, display_rdoType4 })
            {
                r.CheckedChangeEvent += display_rdoType_CheckedChanged;
            }
            btnTestDisplay.BtnClick += btnTestDisplay_BtnClick;
            foreach (var r in new[] { rdoBalanceCodeDAU, rdoBalanceCodeYB, rdoBalanceCodeMETTLER, rdoBalanceCodeMETTLER2, rdoBalanceCodeDAU2, rdoBalanceCodeAoy })
            {
                r.CheckedChangeEvent += rdoBalanceCode_CheckedChanged;
            }
            KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO.SelectedChangedEvent += comWeight_Name_SelectedChangedEvent;
            CPGIDNFCIKCFMEELJLFODNACIAGKHGCBPNHJ.SelectedChangedEvent += comWeight_Com_SelectedChangedEvent;
            JPMPBOOAHJPBFJMIMELNGPHOGNMMCBDCAGBA.SelectedChangedEvent += comWeight_BaudRate_TextChangedEvent;
            LMDJIBPBOLFDPLGKCGHMGNPHHCPGLMELDBJN.SelectedChangedEvent += comWeight_DataLength_SelectedChangedEvent;
            KMMBAMIMJGODAAJMBOMEJAHHBDIMEFDDNAIN.SelectedChangedEvent += comWeight_Stop_SelectedChangedEvent;
            AKGPOGNKIJHBEPEPNGEHMGPAJHFBFEMAHLCH.SelectedChangedEvent += comWeight_OE_SelectedChangedEvent;
            ANCMIAGCILINCHMCFKDEPKFKAENHCCKGOBAP.SelectedChangedEvent += comWeight_Time_SelectedChangedEvent;
            AIFKJBLDLIIPKAIBOFKJBDCAACCKHIPONHCL.CheckedChangeEvent += rdoWeight_Type1_CheckedChangeEvent;
            GCALLMKLADNFIDGMNNALFEFOBOJGFANDDKCH.CheckedChangeEvent += chbAutoGetWeight_CheckedChangeEvent;
            ucBtnExt1.BtnClick += ucBtnExt1_BtnClick;
            dataGridView2.CellFormatting += dataGridView2_CellFormatting;
            btnAddWeight.BtnClick += btnAddWeight_BtnClick;
            btnModelWeight.BtnClick += btnModelWeight_BtnClick;
            btnDeleteWeight.BtnClick += btnDeleteWeight_BtnClick;
            btnDownloadWeight.BtnClick += btnDownloadWeight_BtnClick;
            btnSetHotKey.BtnClick += btnSetHotKey_BtnClick;
            btnDownloadWeightAll.BtnClick += btnDownloadWeightAll_BtnClick;
        }

        /// <summary>
        /// Port lists come from SerialPort.GetPortNames at construction, so a port connected later
        /// appears only after the page is rebuilt. Grid columns come from "Property:Header" strings
        /// split at the colon; "WeightScaleIP:IP" gives a column named colWeightScaleIP, headed
        /// "IP" and bound to WeightScaleIP. AutoGenerateColumns is false, so only these six columns
        /// show. The flow break after the grid puts the six buttons on a new line below it. The
        /// page is 960×700 and scrolls because AutoScroll is on.
        /// </summary>
        private void InitializeComponent()
        {
            OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC = new System.ComponentModel.Container();
            DDGFNGLOGLHDKHBHKFGODOHDFBHEIDOJGJGC = dbWeight;
            AutoScroll = true;
            BackColor = Color.White;
            Font = new Font("微软雅黑", 10F);
            var ports = new List<KeyValuePair<string, string>>();
            foreach (var p in SerialPort.GetPortNames()) ports.Add(new KeyValuePair<string, string>(p, p));
            var bauds = Pairs("2400", "4800", "9600", "19200", "38400", "115200");
            var main = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(10) };

            // 钱箱
            var g = Group(main, "钱箱");
            chkPrint_AfterPrintOpenCashBox = MAIIJLJIEPBEAFHNMNPAEBJCFJHOMGELDCPO = new UCCheckBox { TextValue = "打印后开钱箱", Width = 200 };
            g.Controls.Add(chkPrint_AfterPrintOpenCashBox);
            cboPrint_CashBoxPort = CBCNNJLFCLBBAOAJNLDMFMJJDLICCMLPLBNA = Combo(g, "端口", With(ports, SystemParas.Instance.Print_CashBoxPort, "USB"));
            cboPrint_CashBoxBaudRate = cboBoxBaud = Combo(g, "波特率", bauds);
            txtPrint_CashBoxCMD = LJDMOIAADEGKNMDCABFBHKLDLCEPPMAIDKEK = Text(g, "开钱箱指令");
            JKEFHHKNGNGOMKLMEHLMHOIBOOKPCOELEFJI = txtPrint_CashBoxCMD;
            HDFBLANJFDGJADABBCEFGHDFAJMEEGLCNFDD = new UCComboBox();
            MGOMCPGLKJFFEDKPLODGJOEOEPIHJHGEFAAF = HDFBLANJFDGJADABBCEFGHDFAJMEEGLCNFDD;
            EGMIGMBLPJGMMFGHJNJCHOECEIPOMJDLEDOO = new UCRadioButton();
            txtPrint_CashBoxProcessFile = txtFileCash = Text(g, "开钱箱程序");
            button1 = Button(g, "选择文件");
            btnTestCash = Button(g, "测试钱箱");

            // 客显
            g = Group(main, "客显");
            cboFileDisplayComNumber = display_cboCom = Combo(g, "端口", With(ports, SystemParas.Instance.CustomerDisplayCom));
            cboFileDisplayBaudRate = display_cboRate = Combo(g, "波特率", bauds);
            FKPOFMOLMOINJPAGAPKGDAIIGNANAEPACHDM = cboFileDisplayComNumber;
            rdbFileDisplayType1 = display_chbType1 = Check(g, "单价");
            rdbFileDisplayType2 = display_chbType2 = Check(g, "总计");
            rdbFileDisplayType3 = display_chbType = Check(g, "收款");
            rdbFileDisplayType4 = display_chbType4 = Check(g, "找零");
            g = Group(main, "客显测试");
            display_rdoType1 = Radio(g, "单价", "display", null);
            display_rdoType2 = Radio(g, "总计", "display", null);
            display_rdoType3 = Radio(g, "收款", "display", null);
            display_rdoType4 = Radio(g, "找零", "display", null);
            display_txtLine1 = Text(g, "显示值");
            btnTestDisplay = Button(g, "测试客显");

            // 称重条码
            g = Group(main, "称重条码格式");
            rdoBalanceCodeDAU = Radio(g, "DAU", "balance", "DAU");
            rdoBalanceCodeYB = Radio(g, "YB", "balance", "YB");
            rdoBalanceCodeMETTLER = Radio(g, "METTLER", "balance", "METTLER");
            rdoBalanceCodeMETTLER2 = Radio(g, "METTLER2", "balance", "METTLER2");
            rdoBalanceCodeDAU2 = Radio(g, "DAU2", "balance", "DAU2");
            rdoBalanceCodeAoy = Radio(g, "AOY", "balance", "AOY");
            rdbBalanceCodeType3 = new UCRadioButton();
            txtBalanceCodePrefix = new UCTextBoxEx();

            // 串口秤
            g = Group(main, "串口秤");
            var brands = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("-1", "-请选择称重器-") };
            brands.AddRange(ClassHelper.GetDescription<ComWeightScaleBrand>());
            KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO = Combo(g, "称重器", brands);
            AGNKGEMCNFOBOIJCLBAEKPGDOAMMMOMHKAPF = KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO;
            CPGIDNFCIKCFMEELJLFODNACIAGKHGCBPNHJ = cboHotKeyCom = Combo(g, "端口", With(ports, SystemParas.Instance.WeightScale_COM));
            JPMPBOOAHJPBFJMIMELNGPHOGNMMCBDCAGBA = cboHotKeyBaudRate = Combo(g, "波特率", bauds);
            IMKNLHHAFGEOABNDOGOKIFEEOBDHGLFGBFLP = cboHotKeyBaudRate;
            LMDJIBPBOLFDPLGKCGHMGNPHHCPGLMELDBJN = txtHotKeySize = Combo(g, "数据位", Pairs("7", "8"));
            KMMBAMIMJGODAAJMBOMEJAHHBDIMEFDDNAIN = cboHotKeyStopBit = Combo(g, "停止位", new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("1", "1"), new KeyValuePair<string, string>("2", "2") });
            AKGPOGNKIJHBEPEPNGEHMGPAJHFBFEMAHLCH = txtHotKeyParity = Combo(g, "校验", new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("0", "无"), new KeyValuePair<string, string>("1", "奇"), new KeyValuePair<string, string>("2", "偶") });
            ANCMIAGCILINCHMCFKDEPKFKAENHCCKGOBAP = Combo(g, "超时(ms)", Pairs("100", "200", "500", "1000"));
            AIFKJBLDLIIPKAIBOFKJBDCAACCKHIPONHCL = Check(g, "启用称重");
            GCALLMKLADNFIDGMNNALFEFOBOJGFANDDKCH = txtHotKeyScanCode = Check(g, "自动读取重量");
            DNEIEKPBLGBDIOLJIAHKILPLBKPLADEDMNFP = new Label { AutoSize = true, Margin = new Padding(3, 10, 3, 3) };
            g.Controls.Add(DNEIEKPBLGBDIOLJIAHKILPLBKPLADEDMNFP);
            ucBtnExt1 = Button(g, "读取重量");
            lblResult = new Label { AutoSize = true, Margin = new Padding(3, 10, 3, 3) };
            g.Controls.Add(lblResult);

            // 条码秤
            g = Group(main, "条码秤");
            dataGridView2 = LNPBFPNKOMDHHLOAFIBNGANIOPCMOBBPFKKI = new DataGridView { Width = 470, Height = 150, AutoGenerateColumns = false, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, BackgroundColor = Color.White, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            foreach (var c in new[] { "WeightScaleName:名称", "WeightScaleIP:IP", "WeightScalePort:端口", "DepartmentID:部门", "WeightScaleBrand:品牌", "HotKeyCount:热键数量" })
            {
                var p = c.Split(':');
                dataGridView2.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = p[0], HeaderText = p[1], Name = "col" + p[0] });
            }
            g.Controls.Add(dataGridView2);
            g.SetFlowBreak(dataGridView2, true);
            btnAddWeight = Button(g, "新增");
            btnModelWeight = Button(g, "编辑");
            btnDeleteWeight = Button(g, "删除");
            btnDownloadWeight = Button(g, "下发");
            btnSetHotKey = Button(g, "热键");
            btnDownloadWeightAll = Button(g, "全部下发");

            Controls.Add(main);
            Size = new Size(960, 700);
        }

        /// <summary>
        /// Each helper creates a control with a fixed size, passes it to SettingsView to be placed
        /// under the parent, and returns it so the caller can keep it in a field.
        /// </summary>
        private static FlowLayoutPanel Group(Control parent, string title) => SettingsView.Group(parent, title, 480);

        private static UCComboBox Combo(Control parent, string label, List<KeyValuePair<string, string>> source) => SettingsView.Labelled(parent, label, new UCComboBox { Source = source, Width = 150 });

        private static UCTextBoxEx Text(Control parent, string label) => SettingsView.Labelled(parent, label, new UCTextBoxEx { Width = 150, Height = 32 });

        private static UCCheckBox Check(Control parent, string text) => SettingsView.Add(parent, new UCCheckBox { TextValue = text, Width = 130 });

        /// <summary>
        /// The tag is compared with the saved barcode format in the constructor; the display-test
        /// radios pass null, so they never match that check.
        /// </summary>
        private static UCRadioButton Radio(Control parent, string text, string group, string tag) => SettingsView.Add(parent, new UCRadioButton { TextValue = text, GroupName = group, Tag = tag, Width = 110 });

        private static UCBtnExt Button(Control parent, string text) => SettingsView.Add(parent, new UCBtnExt { BtnText = text, Width = 100, Height = 36 });
    }
}
