/*
 * Reads saved peripheral settings into this control and fills combo boxes with choices. InitData
 * copies values from SystemParas.Instance onto the controls, so it should run only after the
 * controls exist. The two other methods fill combo boxes: GetCboWeightScaleName builds a new,
 * detached combo of distinct scale names from the database, and SearchAndAddSerialToComboBox
 * refills a given combo with the machine's serial port names.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale.ComWeightScale;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 外设管理控件
    /// </summary>
    public partial class UCPeripheral : UserControl
    {
        public void InitData()
        {
            
            this.txtHotKeySize.SelectedValue = SystemParas.Instance.WeightScale_DataLength;
            this.txtHotKeyScanCode.Checked = SystemParas.Instance.WeightScale_AutoGetWeight.ToBool();
            this.cboHotKeyCom.TextValue = SystemParas.Instance.WeightScale_COM +"";
            this.cboHotKeyBaudRate.SelectedValue = SystemParas.Instance.WeightScale_BaudRate+"";
            this.cboHotKeyStopBit.SelectedValue = SystemParas.Instance.WeightScale_StopLength.ToString();
            // Parity goes into both Text, as a string, and SelectedValue, as the raw value.
            this.txtHotKeyParity.Text = SystemParas.Instance.WeightScale_Parity.ToString();
            this.txtHotKeyParity.SelectedValue = SystemParas.Instance.WeightScale_Parity;

            // Only an exact empty string selects rdbBalanceCodeType3 and clears the prefix box. A
            // null value takes the else branch, because the test is an equality check against "".
            if (SystemParas.Instance.BalanceCodeType == "")
            {
                rdbBalanceCodeType3.Checked = true;
                txtBalanceCodePrefix.InputText = "";
            }
            else
            {
                rdbBalanceCodeType3.Checked = false;
                txtBalanceCodePrefix.InputText = SystemParas.Instance.BalanceCodeType;
            }
            chkPrint_AfterPrintOpenCashBox.Checked = SystemParas.Instance.Print_AfterPrintOpenCashBox.ToBool();
            txtPrint_CashBoxProcessFile.Text = SystemParas.Instance.Print_CashBoxProcessFile;
            cboPrint_CashBoxPort.TextValue = SystemParas.Instance.Print_CashBoxPort;
            cboPrint_CashBoxBaudRate.SelectedValue = SystemParas.Instance.Print_CashBoxBaudRate;
            txtPrint_CashBoxCMD.Text = SystemParas.Instance.Print_CashBoxCMD;


            // A blank or whitespace-only saved port falls back to the first list entry. Any other
            // value is matched as the selected value.
            if (string.IsNullOrWhiteSpace(SystemParas.Instance.CustomerDisplayCom))
            {
                cboFileDisplayComNumber.SelectedIndex = 0;
            }
            else
            {
                cboFileDisplayComNumber.SelectedValue = SystemParas.Instance.CustomerDisplayCom;
            }

            if (string.IsNullOrWhiteSpace(SystemParas.Instance.CustomerDisplayBaudRate))
            {
                cboFileDisplayBaudRate.SelectedIndex = 0;
            }
            else
            {
                cboFileDisplayBaudRate.SelectedValue = SystemParas.Instance.CustomerDisplayBaudRate;
            }

            // The four show-type flags are copied one by one, so the radio states mirror whatever
            // combination was saved.
            rdbFileDisplayType1.Checked = SystemParas.Instance.CustomerDisplayShowType1;
            rdbFileDisplayType2.Checked = SystemParas.Instance.CustomerDisplayShowType2;
            rdbFileDisplayType3.Checked = SystemParas.Instance.CustomerDisplayShowType3;
            rdbFileDisplayType4.Checked = SystemParas.Instance.CustomerDisplayShowType4;
        }
        /// <summary>
        /// Static, and returns a new combo that is not added to any parent, so the caller must
        /// place it.
        /// </summary>
        public static UCComboBox GetCboWeightScaleName()
        {
            var pBllGoods = new BaseBll<WELVOLIN_WeightScale>();
            UCComboBox cboWeightScaleName = new UCComboBox();
            Dictionary<string, string> dtWeightScaleName = new Dictionary<string, string>();

            var list = pBllGoods.Search("");
            // The combo is filled only when the search did not return AspxCheckError and found
            // rows. Otherwise its data source is an empty dictionary.
            if (list.Code != ResultCode.AspxCheckError && list.Result.Count > 0)
            {
                foreach (WELVOLIN_WeightScale g in list.Result)
                {
                    // Each scale name is added once; goods without a scale name are skipped.
                    if (g.WeightScaleName != null && !dtWeightScaleName.ContainsKey(g.WeightScaleName))
                        dtWeightScaleName.Add(g.WeightScaleName, g.WeightScaleName);
                }
            }

            cboWeightScaleName.isnotall = true;
            cboWeightScaleName.DataSource = dtWeightScaleName;
            cboWeightScaleName.ValueMeber = "Key";
            cboWeightScaleName.DisplayMember = "Value";
            return cboWeightScaleName;
        }

        /// <summary>
        /// Holds the sorted port names from the most recent scan.
        /// </summary>
        string[] sPortName = null;
        public void SearchAndAddSerialToComboBox(UCComboBox MyCombox)
        {
            MyCombox.Items.Clear(); //首先清除原有的Items

            sPortName = SerialPort.GetPortNames(); //获取所有串口名
            // The sort is by string order, not port number: COM1, COM10, COM2.
            Array.Sort(sPortName); //排序(从小到大)

            // When no ports exist, the combo stays cleared and an error tip is shown on the parent
            // form.
            if (sPortName.Length > 0)
            {
                Dictionary<string, string> dt = new Dictionary<string, string>();
                foreach (string p in sPortName)
                {
                    // Key and value are the same port name, so the value and the displayed text
                    // match.
                    dt.Add(p, p);
                }
                MyCombox.DataSource = dt;
                MyCombox.ValueMeber = "Key";
                MyCombox.DisplayMember = "Value";
            }
            else
            {
                FrmTips.ShowTipsError(this.FindForm(), Properties.Resources.NoFindCom);
            }
        }
    }

}
