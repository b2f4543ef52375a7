/*
 * Label printer settings are edited through this user control. The constructor builds the designer
 * controls and then hooks the Leave event of the inner txtInput of every UCTextBoxEx field to that
 * field's own handler. The Load handler fills five combo boxes: installed printers, paper sizes,
 * USB device paths read through UsbOperation, column counts and feed distances. It calls LoadData
 * only after every combo box has its Source assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using libUsbContorl;
using System.Drawing.Drawing2D;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCLabelPrinter : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These controls are created and laid out by InitializeComponent. Most come in numbered
        /// pairs, such as txtName1 and txtName2, and the constructor wires each UCTextBoxEx field
        /// in the same numbered way.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private UCBtnExt ucBtnExt1;
        private UCBtnExt ucBtnExt2;
        private UCSplitLine_V ucSplitLine_V1;
        private UCTextBoxEx txtPeople2;
        private UCTextBoxEx txtPrice2;
        private UCTextBoxEx txtPeople1;
        private UCTextBoxEx txtBarcode2;
        private UCTextBoxEx txtPrice1;
        private UCTextBoxEx txtLevel2;
        private UCTextBoxEx txtBarcode1;
        private UCTextBoxEx txtSize2;
        private UCTextBoxEx txtLevel1;
        private UCTextBoxEx txtUnit2;
        private UCTextBoxEx txtSize1;
        private UCTextBoxEx txtAddress2;
        private UCTextBoxEx txtUnit1;
        private UCTextBoxEx txtAddress1;
        private UCTextBoxEx txtName2;
        private System.Windows.Forms.Label label2;
        private UCTextBoxEx txtName1;
        private System.Windows.Forms.Label label3;
        private UCTextBoxEx txtCode2;
        private System.Windows.Forms.Label label4;
        private UCTextBoxEx txtCode1;
        private System.Windows.Forms.Label label5;
        private UCNumTextBox ucNumTextBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private UCNumTextBox ucNumTextBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private UCTextBoxEx txtPrintPort;
        private UCTextBoxEx txtPrintIP;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private UCBtnExt ucBtnExt3;
        private System.Windows.Forms.Panel panel8;
        private UCSplitLine_H ucSplitLine_H1;
        private UCSplitLine_H ucSplitLine_H2;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private UCTextBoxEx txtLabelSize2;
        private UCTextBoxEx txtLabelSize1;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private UCRadioButton ucRadioButton1;
        private UCRadioButton ucRadioButton2;
        private UCRadioButton ucRadioButton3;
        private UCRadioButton ucRadioButton4;
        private UCComboBox cmbUsbPath;
        private UCComboBox cmbDistance;
        private UCComboBox cmbSize;
        private UCComboBox cmbPrinter;
        private UCComboBox cmbCount;
        private UCRadioButton ucRadioButton5;
        private UCRadioButton ucRadioButton6;
        private UCCheckBox ucCheckBox1;
        private UCCheckBox ucCheckBox2;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container stays null when the designer added nothing that needs it,
            // so this check keeps Dispose from throwing a NullReferenceException in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call still runs when disposing is false or components is null, so the child
            // controls and the window handle are released by UserControl in every case.
            base.Dispose(disposing);
        }

        #region 构造
        public UCLabelPrinter()
        {
            // This call has to come first because it creates every control field. Subscribing to
            // txtInput before it runs would throw a NullReferenceException, since the fields would
            // still be null.
            InitializeComponent();

            #region 绑定事件
            // The handlers go on the inner txtInput and not on the UCTextBoxEx wrapper, so each
            // one fires when focus leaves the actual text entry. There are 22 subscriptions, one
            // for each UCTextBoxEx field declared above, each with its own handler. A new text
            // field needs its own line here or its edits will not reach a Leave handler.
            txtPeople1.txtInput.Leave += new EventHandler(txtPeople1_Leave);
            txtPeople2.txtInput.Leave += new EventHandler(txtPeople2_Leave);
            txtPrice1.txtInput.Leave += new EventHandler(txtPrice1_Leave);
            txtPrice2.txtInput.Leave += new EventHandler(txtPrice2_Leave);
            txtBarcode1.txtInput.Leave += new EventHandler(txtBarcode1_Leave);
            txtBarcode2.txtInput.Leave += new EventHandler(txtBarcode2_Leave);
            txtLevel1.txtInput.Leave += new EventHandler(txtLevel1_Leave);
            txtLevel2.txtInput.Leave += new EventHandler(txtLevel2_Leave);
            txtSize1.txtInput.Leave += new EventHandler(txtSize1_Leave);
            txtSize2.txtInput.Leave += new EventHandler(txtSize2_Leave);
            txtUnit1.txtInput.Leave += new EventHandler(txtUnit1_Leave);
            txtUnit2.txtInput.Leave += new EventHandler(txtUnit2_Leave);
            txtAddress1.txtInput.Leave += new EventHandler(txtAddress1_Leave);
            txtAddress2.txtInput.Leave += new EventHandler(txtAddress2_Leave);
            txtName1.txtInput.Leave += new EventHandler(txtName1_Leave);
            txtName2.txtInput.Leave += new EventHandler(txtName2_Leave);
            txtCode1.txtInput.Leave += new EventHandler(txtCode1_Leave);
            txtCode2.txtInput.Leave += new EventHandler(txtCode2_Leave);
            txtLabelSize1.txtInput.Leave += new EventHandler(txtLabelSize1_Leave);
            txtLabelSize2.txtInput.Leave += new EventHandler(txtLabelSize2_Leave);
            txtPrintIP.txtInput.Leave += new EventHandler(txtPrintIP_Leave);
            txtPrintPort.txtInput.Leave += new EventHandler(txtPrintPort_Leave);
            #endregion
        }
        private void UCLabelPrinter_Load(object sender, EventArgs e)
        {
            // 打印机
            List<KeyValuePair<string, string>> lstPrinter = new List<KeyValuePair<string, string>>();
            // InstalledPrinters yields the names of the printers known to the system. Each name is
            // used as both key and display text, so the selected value is the exact printer name.
            // With no printers installed, cmbPrinter gets an empty list.
            foreach (string item in PrinterSettings.InstalledPrinters)
            {
                lstPrinter.Add(new KeyValuePair<string, string>(item, item));
            }
            cmbPrinter.Source = lstPrinter;

            // 标签纸尺寸
            List<KeyValuePair<string, string>> lstSize = new List<KeyValuePair<string, string>>();
            // The loop runs i from 1 through 10, giving ten entries from "1mm" to "10mm". Key and
            // text are identical, so the stored value includes the "mm" suffix; for example, i = 3
            // gives "3mm".
            for (int i = 1; i <= 10; i++)
            {
                lstSize.Add(new KeyValuePair<string, string>($"{i}mm", $"{i}mm"));
            }
            cmbSize.Source = lstSize;

            #region 系列
            // A fresh UsbOperation is created on each load, and its mCurrentDevicePath collection
            // supplies the device path strings offered in cmbUsbPath.
            UsbOperation mUsbOP = new UsbOperation();
            List<KeyValuePair<string, string>> lstResolution = new List<KeyValuePair<string, string>>();
            // When no device paths are reported, lstResolution stays empty and cmbUsbPath is still
            // assigned an empty source rather than being left with a previous list.
            if (mUsbOP.mCurrentDevicePath.Count > 0)
            {
                foreach (string item in mUsbOP.mCurrentDevicePath)
                {
                    lstResolution.Add(new KeyValuePair<string, string>(item, item));
                }
            }
            cmbUsbPath.Source = lstResolution;
            #endregion

            //列数
            List<KeyValuePair<string, string>> lstCount = new List<KeyValuePair<string, string>>();
            // Only two column options exist. Their keys are the display strings themselves, so any
            // code reading the selection gets "1列" or "2列", suffix included, and not a number.
            lstCount.Add(new KeyValuePair<string, string>("1列", "1列"));
            lstCount.Add(new KeyValuePair<string, string>("2列", "2列"));
            cmbCount.Source = lstCount;

            // 传送纸距离
            List<KeyValuePair<string, string>> lstDistance = new List<KeyValuePair<string, string>>();
            // Five options are offered: "无" first, then "增加1mm" through "增加4mm". As with the other
            // lists, the key equals the display text, so a selection yields the full string.
            lstDistance.Add(new KeyValuePair<string, string>("无", "无"));
            lstDistance.Add(new KeyValuePair<string, string>("增加1mm", "增加1mm"));
            lstDistance.Add(new KeyValuePair<string, string>("增加2mm", "增加2mm"));
            lstDistance.Add(new KeyValuePair<string, string>("增加3mm", "增加3mm"));
            lstDistance.Add(new KeyValuePair<string, string>("增加4mm", "增加4mm"));
            cmbDistance.Source = lstDistance;

            // LoadData runs last, after all five Source assignments. Any selection it makes in
            // cmbPrinter, cmbSize, cmbUsbPath, cmbCount or cmbDistance therefore finds its options
            // already in place.
            LoadData();
        }
        #endregion
    }
}
