/*
 * Sets up a peripheral settings panel: printer connection settings saved as P_Style_PrinterConfig
 * records, a USB scale test, and several app-wide flags. On Load the combos are filled, COM ports
 * are opened, local printers are listed, and the scale result event is subscribed. Selecting a
 * grid row puts its bound config into the shared entityPrinterConfig field and copies it into the
 * editors. Saving writes the editors back into that same object, persists it, and replaces or
 * appends the returned record in the grid's list. Scale readings arrive either by timer polling
 * after the port is opened or through EventBuss.ScaleResult, and both paths decode the last three
 * bytes into a number.
 */
using WELVOLIN.Bll.DAO;
using WELVOLIN.Bll.SysManager.POS;
using WELVOLIN.Common.Utils;
using WELVOLIN.Common.Utils.Printer;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Enums;
using WELVOLIN.Enums.SysManager;
using WELVOLIN.LEDSDK;
using WELVOLIN.Models.Entity;
using WELVOLIN.Utils;
using libUsbCommon;
using libUsbScaleControlCtrl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Models.DTO.Styles.Printer;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCPeripheral : UserControl
    {
        /// <summary>
        /// 付款类别列表
        /// </summary>
        private List<P_Channel_Bank> channelList = null;
        /// <summary>
        /// 外接设备调用入口链接，USB转串口类型
        /// </summary>
        private int externalType = 1;
        /// <summary>
        /// 秤重功能初始化状态
        /// </summary>
        private bool scalesInint = false;

        public UCPeripheral()
        {
            InitializeComponent();
            // With this off, binding a List<P_Style_PrinterConfig> shows only the designer-defined
            // columns, mapped by DataPropertyName, rather than one column per entity property.
            this.dgvPrinterConfig.AutoGenerateColumns = false;
        }

        #region 初始化加载

        /// <summary>
        /// 加载
        /// </summary>
        private async void UCPeripheral_Load(object sender, EventArgs e)
        {
            // cboConn is filled before InitData picks a printer, because
            // cboPrinter_TextChangedEvent looks up cboConn items by value.
            cboConn.InitData(EnumHelper.LEDSerialPort.ToList());
            cboOpenMD.InitData(EnumHelper.OpenMode.ToList());
            cboBpsRate.InitData(EnumHelper.UCBpsRate.ToList());
            cboDIndex.InitData(EnumHelper.OpenIndex.ToList());
            cboAutoPrint.InitData(EnumHelper.YNDesc);
            // The channel list feeds cboVs with BANK_NAME as both display and value, so the saved
            // Vs is the bank name text read back through cboVs.Text.
            channelList = SysService.PaymentWayManage.PlatformData.PayWayDatasByPayGroup;
            cboVs.InitData(channelList.ToList(), "BANK_NAME", "BANK_NAME");
            // Overrides the designer's drop height of 300 for this combo only.
            cboVs.DropPanelHeight = 130;

            this.dgvPrinterConfig.CellMouseDoubleClick += dgvPrinterConfig_CellMouseDoubleClick;
            ComReader.OpenAllComs();
            cboComs.InitData(UsbHelper.ComDescription);
            InitData();
            // The subscription is added on each Load, and EventBuss_ScaleResult writes decoded
            // readings into txtLogScales.
            EventBuss.ScaleResult += EventBuss_ScaleResult;
        }
        #endregion

        void dgvPrinterConfig_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// 打印机数据源
        /// </summary>
        private async void InitData()
        {
            // The blank entry takes index 0, and other handlers treat that index as the network
            // printer. The last item is then selected: with printers A and B the items are "", A,
            // B and index 2 (B) is chosen; with no printers the blank entry is chosen.
            cboPrinter.Items.Clear();
            cboPrinter.Items.Add("");
            cboPrinter.InitData(PrintUtil.GetLocalPrinter());
            cboPrinter.SelectedIndex = cboPrinter.Items.Count - 1;
        }

        #region 打印机管理
        /// <summary>
        /// 选择打印机
        /// </summary>
        private void cboPrinter_TextChangedEvent(object sender, EventArgs e)
        {
            // The branch order matters. Index 0 (blank) locks NetPort, a name starting with "USB"
            // such as "USB001" locks CommUSB, and text with no matching item locks PrinterName. A
            // listed non-USB printer clears cboConn and unlocks it for the user to choose.
            if (cboPrinter.SelectedIndex == 0)
            {
                cboConn.SelectedIndex = cboConn.ValueToIndex(EnumPrintType.NetPort);
                cboConn.Enabled = false;
            }
            else if (cboPrinter.Text.StartsWith("USB"))
            {
                cboConn.SelectedIndex = cboConn.ValueToIndex(EnumPrintType.CommUSB);
                cboConn.Enabled = false;
            }
            else if (cboPrinter.SelectedItem == null)
            {
                cboConn.SelectedIndex = cboConn.ValueToIndex(EnumPrintType.PrinterName);
                cboConn.Enabled = false;
            }
            else
            {
                cboConn.SelectedIndex = -1;
                cboConn.Enabled = true;
            }
        }

        /// <summary>
        /// 打印机连接方式显示
        /// </summary>
        private void dgvPrinterConfig_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The raw connection-type string is kept in the cell's Tag before e.Value is swapped
            // for display text. NetPort and CommUSB get their own labels, and every other value,
            // PrinterName included, shows as 普通打印.
            if (dgvPrinterConfig.Columns["printCol5"].Index == e.ColumnIndex && e.Value != null)//默认值
            {
                this.dgvPrinterConfig.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = e.Value.ToString();
                switch (e.Value.ToString())
                {
                    case EnumPrintType.NetPort:
                        e.Value = "网络打印";
                        break;
                    case EnumPrintType.CommUSB:
                        e.Value = "USB转串口";
                        break;
                    default:
                        e.Value = "普通打印";
                        break;
                }
            }
        }
        /// <summary>
        /// 列禁止排序
        /// </summary>
        private void dgvCustomer_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Runs for each column added to the grid, including the designer columns added through
            // AddRange, so no column can be sorted.
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        /// <summary>
        /// 打印机列表行选择
        /// </summary>
        private void dgvPrinterConfig_SelectionChanged(object sender, EventArgs e)
        {
            // The grid allows one full row to be selected, so SelectedRows[0] is that row. The
            // bound list item becomes entityPrinterConfig itself, and a later save edits this same
            // object in place before SavePointerConfig runs.
            if (this.dgvPrinterConfig.SelectedRows.Count == 0) return;
            var row = this.dgvPrinterConfig.SelectedRows[0];
            entityPrinterConfig = row.DataBoundItem as P_Style_PrinterConfig;
            if (entityPrinterConfig == null) return;

            cboOpenMD.SelectedValue = entityPrinterConfig.OpenMode;
            txtAutoPrintCount.Text = entityPrinterConfig.AutoPrintCount.ToString();
            cboBpsRate.SelectedValue = entityPrinterConfig.BpsRate;
            cboDIndex.SelectedValue = entityPrinterConfig.DIndex;
            // Maps the bool to the "1"/"0" values of YNDesc; the save converts it back by
            // comparing with "1".
            cboAutoPrint.SelectedValue = entityPrinterConfig.IsAutoPrint ? "1" : "0";
            // Setting the printer text can trigger cboPrinter_TextChangedEvent, which changes
            // cboConn. cboConn is therefore assigned last so the stored connection type wins.
            cboPrinter.Text = entityPrinterConfig.PrintName;
            cboComs.SelectedValue = entityPrinterConfig.ComNo;
            cboVs.Text = entityPrinterConfig.Vs;
            // Stored PrintConntype strings equal to CommUSB or NetPort select those items; any
            // other value, null included, selects PrinterName.
            cboConn.SelectedItem = entityPrinterConfig.PrintConntype== EnumPrintType. CommUSB.ToString() ? EnumPrintType. CommUSB : entityPrinterConfig.PrintConntype == EnumPrintType.NetPort.ToString() ? EnumPrintType.NetPort : EnumPrintType.PrinterName;

        }
        #endregion

        #region 秤重
        /// <summary>
        /// 端口打开/关闭
        /// </summary>
        private void btnScaleOpen_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // scalesInint records whether the port is open, so each click either closes or
                // opens it.
                if (scalesInint)
                {
                    UsbScaleBLL.close();
                    scalesInint = false;
                    this.btnScaleOpen.BtnText = "打开端口";
                    this.timer1.Stop();

                    this.panel3.BackColor = Color.Transparent;
                }
                else
                {
                    // Nothing happens unless a device index above 0 is chosen, and the button text
                    // stays unchanged.
                    if (cboDIndex.DDIndex > 0)
                    {
                        // Name, baud rate, device index and port index are set before init, and
                        // only then are openDevice and open called. If any of them throws,
                        // Error(ex) handles it, scalesInint stays false and the timer is not
                        // started.
                        UsbScaleBLL.name = cboComs.Text;
                        UsbScaleBLL.portStand = Convert.ToInt32(cboBpsRate.SelectedValue);
                        UsbScaleBLL.deviceIndex = cboDIndex.DDIndex;
                        UsbScaleBLL.portIndex = this.cboComs.DDIndex;
                        UsbScaleBLL.init();
                        UsbScaleBLL.openDevice();
                        UsbScaleBLL.open();
                        scalesInint = true;
                        this.btnScaleOpen.BtnText = "关闭端口";
                        this.timer1.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void btnScaleReset_BtnClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 秤数据
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Only the first outData element is used. Its last three bytes up to len are read
            // backwards as a, b, c, so len must be at least 3.
            outData[] points = UsbScaleBLL.read();
            if (points != null && points.Length > 0)
            {
                int index = points.ElementAt(0).len - 1;
                sbyte a = points.ElementAt(0).buf[index--];
                sbyte b = points.ElementAt(0).buf[index--];
                sbyte c = points.ElementAt(0).buf[index--];
                // A reading whose third-from-last byte is 63 is skipped and the textbox keeps its
                // old value.
                if (c == 63)
                {
                    return;
                }
                // Builds a hex string from the low nibble of c, then b and a as two hex digits
                // each; casting to byte turns negative sbytes into 80..ff. For example, c=0x01,
                // b=0x23, a=0x45 gives "12345", which is shown as 74565.
                string num = Convert.ToString(c & 0x0F, 16) + Convert.ToString((byte)b, 16).PadLeft(2, '0') + Convert.ToString((byte)a, 16).PadLeft(2, '0');

                this.txtLogScales.Text = Convert.ToInt32(num, 16).ToString();
                UsbScaleBLL.read();
            }
        }

        /// <summary>
        /// 指令结果
        /// </summary>
        private void EventBuss_ScaleResult(object sender, CommonCtrlEventArgs e)
        {
            // Only result code 100 is decoded, and e.Result must then be an sbyte[]. The decoding
            // matches timer1_Tick but uses the last three bytes of the whole buffer.
            if (e.ResultCode != 100)
            {
                return;
            }
            sbyte[] buffer = (sbyte[])e.Result;

            int index = buffer.Length - 1;
            sbyte a = buffer[index--];
            sbyte b = buffer[index--];
            sbyte c = buffer[index--];
            if (c == 63)
            {
                return;
            }
            string num = Convert.ToString(c & 0x0F, 16) + Convert.ToString((byte)b, 16).PadLeft(2, '0') + Convert.ToString((byte)a, 16).PadLeft(2, '0');

            this.txtLogScales.Text = Convert.ToInt32(num, 16).ToString();

        }
        #endregion

        #region 操作与保存
        /// <summary>
        /// 保存
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            // All steps run in one try. A conversion failure, such as non-numeric count text, goes
            // to Error(ex), and any steps already done are not undone.
            try
            {
                //保存功能设置
                SysService.PaymentWayManage.entityAppSetting.IsScanScreenMsg = Convert.ToInt32(ckbScanScreenMsg.CheckState);
                // Each app flag stores CheckState as an int: 0 unchecked, 1 checked, 2
                // indeterminate.
                SysService.PaymentWayManage.entityAppSetting.IsExternalLedUsbPort =Convert.ToInt32(ckbIsExternalLedUsbPort.CheckState);
                SysService.PaymentWayManage.entityAppSetting.IsAutoPrint = Convert.ToInt32(ckbIsAutoPrint.CheckState);
                SysService.PaymentWayManage.entityAppSetting.IsOpenCashDrawer = Convert.ToInt32(scCashDrawer_ckb.CheckState);

                //获取本机名称作为主键
                string printName = cboPrinter.SelectedItem as string;
                // SelectedItem is null for a typed name, which stops the save; the blank entry
                // (index 0) is the network printer and is saved. The app-setting flags above are
                // still assigned before this check.
                if (string.IsNullOrEmpty(printName) && cboPrinter.SelectedIndex != 0)
                {
                    XMessageBox.Show("未选择打印机");
                    return;
                }

                //设置页面值初始化
                entityPrinterConfig.PrintConntype = (string)cboConn.SelectedItem;
                // Convert.ToInt32 throws FormatException on empty or non-numeric text, and the
                // catch below handles it.
                entityPrinterConfig.AutoPrintCount = Convert.ToInt32(txtAutoPrintCount.Text);
                entityPrinterConfig.OpenMode = (string)cboOpenMD.SelectedValue;
                entityPrinterConfig.PrintName = cboPrinter.Text;
                entityPrinterConfig.PrintCount = Convert.ToInt32(txtPrintCount.Text);
                entityPrinterConfig.BpsRate = Convert.ToInt32(cboBpsRate.SelectedValue);
                entityPrinterConfig.DIndex= Convert.ToInt32(cboDIndex.SelectedValue);
                entityPrinterConfig.IsAutoPrint = Convert.ToString(cboAutoPrint.SelectedValue) == "1";
                entityPrinterConfig.ComNo = (string)cboComs.SelectedValue;
                entityPrinterConfig.Vs = cboVs.Text;
                //索引
                entityPrinterConfig.PrintIndex = (int?)cboPrintIndex.SelectedValue ?? 0;
                //出单点索引
                entityPrinterConfig.PrintPageSize = (string)cboPageSize.SelectedItem;//EnumHelper.UCPrintPageSize
                entityPrinterConfig.PrintSign = (string)cboPrintSign.SelectedValue;//0:默认（先单排后叉号 证件码位于下方）；1：交叉（先叉号后单排 证件码位于前方）；2：单排（仅显示单排 证件码在前）；3：单排（仅显示单排 证件码在后）；4：叉号（仅显示叉号 证件码在前）；5：叉号（仅显示叉号 证件码在后）
                // These three fields are cleared to null on every save, whatever the selected row
                // or the designer instance held.
                entityPrinterConfig.Ancestors = null;
                entityPrinterConfig.PageCount = null;
                entityPrinterConfig.PageIndex = null;
                // A false Status shows the returned Message and leaves the grid untouched.
                var result = PrintManage.SavePointerConfig(entityPrinterConfig);
                if (!result.Status)
                {
                    XMessageBox.Show(result.Message);
                    return;
                }
                XMessageBox.Show("打印机配置保存成功");

                // When no saved record comes back, the success message has already been shown and
                // the grid is not updated.
                if (result.DataBase == null)
                {
                    return;
                }

                #region 刷新打印机列表数据源
                // The grid's current list is reused if it is a List<P_Style_PrinterConfig>;
                // otherwise a new empty list is bound. List<T> raises no change events of its own,
                // which is why RefreshDataSource is called at the end.
                var list = this.dgvPrinterConfig.DataSource as List<P_Style_PrinterConfig>;
                if (list == null)
                {
                    list = new List<P_Style_PrinterConfig>();
                    this.dgvPrinterConfig.DataSource = list;
                }

                // Records are matched by PrintName. A match is replaced at its own position, so a
                // config at index 2 is replaced at index 2; otherwise the saved record is
                // appended.
                var dr = list.FirstOrDefault(a => a.PrintName == printName);
                if (dr == null)
                {
                    list.Add(result.DataBase);
                }
                else
                {
                    list[list.IndexOf(dr)] = result.DataBase;
                    this.dgvPrinterConfig.RefreshDataSource();
                }

                XMessageBox.Show("打印机配置保存成功");
                #endregion

                this.dgvPrinterConfig.RefreshDataSource();
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }
        #endregion
        /// <summary>
        /// 弹出窗口 - 出单点设置
        /// </summary>
        private void ucBtnpPrintSetting_BtnClick(object sender, EventArgs e)
        {
            // A new instance is created on each click and shown modally. It is separate from the
            // hidden ucPrintTaskConfig1 placed by the designer.
            var form = new UCPrintTaskConfig();
            form.ShowDialog();
        }

        /// <summary>
        /// 测试响铃
        /// </summary>
        private void btnPlayTest_BtnClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 打印机列表-刷新
        /// </summary>
        private void btnPrinterRefresh_BtnClick(object sender, EventArgs e)
        {
            cboPrinter.Items.Clear();
            cboPrinter.Items.Add("");
            // This step goes by cboConn's item position, not its value. Positions 0, 1 and 2 each
            // replace the list, and any other index, such as -1 with nothing chosen, keeps the COM
            // port descriptions.
            List<string> list = UsbHelper.ComDescription;
            if (cboConn.SelectedIndex==0) //网络打印
            {
                list = new List<string>();

            }
            else if (cboConn.SelectedIndex == 2)//USB转串口
            {
                list = PrintUtil.GetUsbPrint();
            }
            else if (cboConn.SelectedIndex == 1)//普通打印
            {
                list = PrintUtil.GetLocalPrinter();
            }
            // As in InitData, the blank entry stays at index 0 and the last item is selected.
            cboPrinter.InitData(list);
            cboPrinter.SelectedIndex = cboPrinter.Items.Count-1;
        }
    }
}
