/*
 * Settings page that reads the stored application configuration and copies its peripheral values
 * into the page's controls. The constructor builds the designer controls, runs extra UI setup,
 * styles the printer grid and creates the weight-scale business object. UCCashBox_Load then fills
 * the controls for receipt printing, the secondary display, weighing, card reader, scale
 * interfaces, cashier type and automatic updates. Y/N flags become checkbox states through
 * ToYNBool, and letter codes choose between paired radio buttons. IsLoading is raised only around
 * the later part of this fill.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.OrgEventArgs;
using WELVOLIN.Controls.Controls;
using WELVOLIN.DBUpdater;
using WELVOLIN.Models;
using WELVOLIN.POS.Common;
using WELVOLIN.POS.Forms.Settings.Models;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCPeripheral : UserControl
    {
        /// <summary>
        /// Business object for weight-scale records, created in the constructor so it exists before
        /// the load handler runs LoadWeight.
        /// </summary>
        private BaseBll<WELVOLIN_WeightScale> weightScaleBll;
        /// <summary>
        /// 是否加载中
        /// </summary>
        private bool IsLoading;
        /// <summary>
        /// Designer-generated container and controls; the load handler writes configuration values
        /// into the named ones.
        /// </summary>
        private IContainer components;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
        private UCTextBoxEx txtSecondDeviceDisplayNetworkInterface;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Panel panel3;
        private Panel panel4;
        private UCBtnExt ucBtnExt1;
        private Label label7;
        private Panel panel5;
        private Label label8;
        private Panel panel6;
        private Panel panel7;
        private Label label9;
        private UCSplitLine_H ucSplitLine_H1;
        private UCSplitLine_H ucSplitLine_H2;
        private DataGridView dgvPrinter;
        private Panel panel8;
        private Label label10;
        private UCSplitLine_H ucSplitLine_H3;
        private Panel panel9;
        private UCBtnExt ucBtnExt2;
        private UCBtnExt ucBtnExt3;
        private UCBtnExt ucBtnExt4;
        private UCBtnExt ucBtnExt5;
        private Panel panel10;
        private UCBtnExt ucBtnExt6;
        private Label label11;
        private UCSplitLine_H ucSplitLine_H4;
        private Panel panel11;
        private GroupBox groupBox1;
        private UCBtnExt ucBtnExt7;
        private UCTextBoxEx txtSecondDeviceDisplayTestAmount;
        private Label label12;
        private Label label13;
        private Label label14;
        private Panel panel12;
        private UCBtnExt ucBtnExt8;
        private UCComboBox cbPrinterName;
        private UCComboBox cbPrintPaperType;
        private UCCheckBox chkTitle;
        private UCCheckBox chkDaiJinquan;
        private UCCheckBox chkWeigh;
        private UCCheckBox chkGoodsDetail;
        private UCRadioButton ucRadioButton1;
        private UCRadioButton ucRadioButton2;
        private UCRadioButton ucRadioButton3;
        private UCRadioButton ucRadioButton4;
        private UCCheckBox chkSecondDeviceDisplay;
        private UCComboBox cboSecondDeviceDisplayPort;
        private UCRadioButton rbSecondDeviceDisplaySerial;
        private UCRadioButton rbSecondDeviceDisplayNetwork;
        private UCComboBox cboSecondDeviceDisplayBaudRate;
        private UCComboBox cboSecondDeviceDisplayLEDScreenType;
        private UCRadioButton rbSecondDeviceDisplayBoardType3;
        private UCRadioButton rbSecondDeviceDisplayBoardType2;
        private UCRadioButton rbSecondDeviceDisplayBoardType1;
        private Label label15;
        private Panel panel13;
        private Label label16;
        private UCRadioButton rbkSaleType;
        private UCRadioButton rbkParticipationType;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private UCComboBox cboDataInfsReDirect;
        private UCComboBox cboDeviceInfsReDirect;
        private UCComboBox cboDataInfs;
        private UCComboBox cboDeviceInfs;
        private UCComboBox cmbCardReaderPort;
        private UCComboBox cmbCardReaderBaudRate;
        private UCComboBox cmbCardReaderDevice;
        private Panel panel14;
        private UCBtnExt ucBtnExt9;
        private UCSplitLine_H ucSplitLine_H5;
        private UCBtnExt ucBtnExt10;
        private UCCheckBox chkIsAutoCheckUpdate;
        private Label label24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

        /// <summary>
        /// Builds the control tree first, because InitUI, the grid styling and the load handler all
        /// work on controls that InitializeComponent creates.
        /// </summary>
        public UCPeripheral()
        {
            InitializeComponent();
            InitUI();
            // Applies the shared grid theme to the printer grid, passing false for the second
            // option.
            ThemeUtil.InitDataGridViewStyle(dgvPrinter, false);
            weightScaleBll = new BaseBll<WELVOLIN_WeightScale>();
        }

        /// <summary>
        /// Copies one configuration snapshot into the controls; nothing here writes back to the
        /// configuration.
        /// </summary>
        private void UCCashBox_Load(object sender, EventArgs e)
        {
            // Runs before any SelectedValue assignment, so each combo box is set against whatever
            // items InitControls prepares.
            InitControls();
            // Every section below reads from this single configuration object.
            var config = AppConfig.GetConfig(SIDBusinessTypeEnum.C);
            //小票打印配置
            cbPrinterName.SelectedValue = config.PeripheralSetting.PrinterName;
            cbPrintPaperType.SelectedValue = config.PeripheralSetting.PaperType;
            // ToYNBool turns each stored Y/N style flag into the checkbox state.
            chkGoodsDetail.Checked = config.PeripheralSetting.PrintGoodsDetail.ToYNBool();
            chkDaiJinquan.Checked = config.PeripheralSetting.PrintCoupon.ToYNBool();
            chkWeigh.Checked = config.PeripheralSetting.PrintQRCode.ToYNBool();
            chkTitle.Checked = config.PeripheralSetting.EnablePrintTitle.ToYNBool();
            var random = new Random();
            // Fills the test box with a random two-decimal amount: Next returns 10000 to 89999, so
            // dividing by 100.00m gives 100.00 to 899.99, for example 12345 becomes 123.45.
            txtSecondDeviceDisplayTestAmount.Text = (random.Next(10000, 90000) / 100.00m).ToString("");
            //Secondary display configuration
            chkSecondDeviceDisplay.Checked = config.SecondDeviceDisplaySetting.EnableSecondDeviceDisplay.ToYNBool();
            // Network mode is checked only when a network address is stored; when it is null or
            // empty this radio is left unchecked.
            rbSecondDeviceDisplayNetwork.Checked = !string.IsNullOrEmpty(config.SecondDeviceDisplaySetting.SecondDeviceNetworkAddress);
            cboSecondDeviceDisplayPort.SelectedValue = config.SecondDeviceDisplaySetting.SecondDevicePort;
            cboSecondDeviceDisplayBaudRate.SelectedValue = config.SecondDeviceDisplaySetting.SecondDeviceBaudRate;
            cboSecondDeviceDisplayLEDScreenType.SelectedValue = config.SecondDeviceDisplaySetting.SecondDeviceLEDType;

            // The address text is shown even when network mode is unchecked, so switching modes
            // keeps the stored value visible.
            txtSecondDeviceDisplayNetworkInterface.Text = config.SecondDeviceDisplaySetting.SecondDeviceNetworkAddress;
            // Exactly one of the three board-type radio buttons is checked, and the third one is
            // used when neither earlier comparison matches.
            if (config.SecondDeviceDisplaySetting.SecondDeviceType == "")
            {
                rbSecondDeviceDisplayBoardType1.Checked = true;
            }
            else if (config.SecondDeviceDisplaySetting.SecondDeviceType == "")
            {
                rbSecondDeviceDisplayBoardType2.Checked = true;
            }
            else
            {
                rbSecondDeviceDisplayBoardType3.Checked = true;
            }
            // Runs before IsLoading is set, so anything LoadWeight triggers sees the flag as
            // false.
            LoadWeight();
            // From here until the end of the method the flag is true, so code that reads it can
            // tell these assignments from user edits.
            IsLoading = true;
            //Card reader card configuration
            cmbCardReaderDevice.SelectedValue = config.CardReaderSetting.DeviceType;
            cmbCardReaderPort.SelectedValue = config.CardReaderSetting.CardReaderCOM;
            cmbCardReaderBaudRate.SelectedValue = config.CardReaderSetting.CardReaderBaudRate;

            //Weighing desktop setting
            cboDeviceInfs.SelectedValue = config.ScaleInfsFunctionSetting.DeviceInfs;
            cboDeviceInfsReDirect.SelectedValue = config.ScaleInfsFunctionSetting.DeviceInfsReDirect;
            cboDataInfs.SelectedValue = config.ScaleInfsFunctionSetting.DataInfs;
            cboDataInfsReDirect.SelectedValue = config.ScaleInfsFunctionSetting.DataInfsReDirect;
            // Cashier type "A" selects the participation option; any other value, null included,
            // selects the sale option.
            if (config.PeripheralSetting.CashierType == "A")
            {
                rbkParticipationType.Checked = true;
            }
            else
            {
                rbkSaleType.Checked = true;
            }
            //启用自动更新
            chkIsAutoCheckUpdate.Checked= config.UpgradeInfo.UpgradeType=="A";
            // Cleared last so that later changes to the controls are no longer treated as part of
            // loading.
            IsLoading = false;
        }
    }
}
