/*
 * Builds the label-printer settings page in code. The left column holds printer kind, connection,
 * label sizes with gaps and the cutting position. The right column holds two ten-box field layouts
 * plus the save and test-print buttons. Controls that the settings code reads but keeps hidden are
 * created without being placed on the page. Saving first checks the printer type, then calls
 * SaveSetPara and reports success or the exception message in a tip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;

using static WELVOLIN.POS.Forms.Settings.SettingsView;

namespace WELVOLIN.POS.Forms.Settings
{
    // The view of UCLabelPrinter's kept parts (.LabelSettings settings, .SamplePrint test print), which no copy of the first
    // commit creates: printer kind and connection, label direction, sizes and gaps, the fields of the
    // two label layouts (常规 / 条码), save and test print. Where two names of .LabelSettings stand for one field
    // (chkBarcode_1_1 loaded, chkLabelBarcode_1_1 saved, …), they name the same control.
    public partial class UCLabelPrinter
    {
        private System.ComponentModel.IContainer components = null;
        private UCRadioButton radioLabelPrinter, radioPrinter, radioLabelSize_1, radioLabelSize_2, rdoLabelSize_1_1, rdoLabelSize_1_2, rdoLabelSize_2_1, rdoLabelSize_2_2;
        private UCCheckBox chkLan, chkChechState, radioCross, radioPortrait, radioManualCutting, chkGAP_1_1, chkGAP_1_2;
        private UCCheckBox chkLabelName_1_1, chkLabelName_1_2, chkName_1_1, chkName_1_2, chkAddress_1_1, chkAddress_1_2, chkUnit_1_1, chkUnit_1_2;
        private UCCheckBox chkLabelSize_1_1, chkLabelSize_1_2, chkLabelLocation_1_1, chkLabelLocation_1_2;
        private UCCheckBox chkBarcode_1_1, chkBarcode_1_2, chkLabelBarcode_1_1, chkLabelBarcode_1_2, chkPrice_1_1, chkPrice_1_2, chkLabelPrice_1_1, chkLabelPrice_1_2;
        private UCCheckBox chkPeople_1_1, chkPeople_1_2, chkLabelPeople_1_1, chkLabelPeople_1_2;
        private UCComboBox cboPrinters, cboUSB, cboSerial, cboDPI, cboLabelCompetence, cboCompetence, cboAlignment;
        private UCComboBox cboLabelSize_1_1, cboLabelSize_1_2, cboLabelLocation_1_1, cboLabelLocation_1_2;
        private UCTextBoxEx txtIp, txtPort, txtEditCompetence, txtEditCodeValue_1_1, txtEditCodeValue_1_2, txtEditName_1_1, txtEditName_1_2, txtEditAddress_1_1, txtEditAddress_1_2;
        private UCNumTextBox numLabelGAP_1, numLabelGAP_2;
        private Label label_1, labelType, lblEditlabelName_1_1, lblEditlabelName_1_2;
        private Panel pnlLeft, pnlLine;
        private UCBtnExt btnSave, btnPrint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two field layouts come from one loop over the same ten captions, so fields[i][j] is
        /// caption j of layout i. For example, fields[1][6] is the 条码 layout's 条码 box, bound to
        /// both chkBarcode_1_2 and chkLabelBarcode_1_2. Only caption 9 differs between the layouts.
        /// Both gap boxes accept 0 to 20. radioLabelPrinter runs its three handlers in the order
        /// they are attached. 横印 and 竖印 each set the other to the opposite state.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var main = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(10) };
            var left = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
            var right = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
            main.Controls.Add(left);
            main.Controls.Add(right);

            var g = Group(left, "打印机类型");
            radioLabelPrinter = Radio(g, "标签打印机", "kind");
            radioPrinter = Radio(g, "普通打印机", "kind");

            g = Group(left, "连接");
            chkLan = Check(g, "网口打印");
            g.SetFlowBreak(chkLan, true);
            txtIp = Text(g, "IP");
            txtPort = Text(g, "端口", 80);
            cboPrinters = Combo(g, "驱动打印机", null);
            cboUSB = Combo(g, "USB", null);
            // .LabelSettings keeps the serial port in the box's Text and the baud in its shown value.
            cboSerial = Combo(g, "串口波特率", Pairs("9600", "19200", "38400", "115200"));
            cboDPI = Combo(g, "DPI", Pairs("203", "300"));
            chkChechState = Check(g, "检测打印机状态");

            var size = Group(left, "标签");
            pnlLeft = size;
            radioCross = Check(pnlLeft, "横印", 100);
            radioPortrait = Check(pnlLeft, "竖印", 100);
            size.SetFlowBreak(radioPortrait, true);
            radioLabelSize_1 = Radio(pnlLeft, "规格一", "group");
            radioLabelSize_1.Checked = true; // the size the program starts with (Common.InitLabelPrinter)
            rdoLabelSize_1_1 = Radio(pnlLeft, "50*30", "size1", 90);
            rdoLabelSize_1_2 = Radio(pnlLeft, "20*30", "size1", 90);
            numLabelGAP_1 = new UCNumTextBox { MinValue = 0, MaxValue = 20 };
            pnlLeft.Controls.Add(numLabelGAP_1);
            size.SetFlowBreak(numLabelGAP_1, true);
            radioLabelSize_2 = Radio(pnlLeft, "规格二", "group");
            rdoLabelSize_2_1 = Radio(pnlLeft, "90*70", "size2", 90);
            rdoLabelSize_2_2 = Radio(pnlLeft, "50*30", "size2", 90);
            label_1 = new Label { Text = "间距", AutoSize = true, Margin = new Padding(3, 10, 3, 3) };
            pnlLeft.Controls.Add(label_1);
            numLabelGAP_2 = new UCNumTextBox { MinValue = 0, MaxValue = 20 };
            pnlLeft.Controls.Add(numLabelGAP_2);
            radioManualCutting = Check(left, "手动切纸");

            pnlLine = Group(left, "切纸位置");
            labelType = new Label { Text = "切纸位置", AutoSize = true, Margin = new Padding(3, 10, 3, 3) };
            pnlLine.Controls.Add(labelType);
            cboLabelCompetence = new UCComboBox();
            pnlLine.Controls.Add(cboLabelCompetence);

            // The two label layouts: 常规 (_1_1) and 条码 (_1_2), one switch per field.
            var layouts = new[] { Group(right, "常规标签"), Group(right, "条码标签") };
            var fields = new UCCheckBox[2][];
            for (int i = 0; i < 2; i++)
            {
                fields[i] = new UCCheckBox[10];
                string[] names = { "代码", "名称", "地点", "单位", "规格", "等级", "条码", "价格", "客户", i == 0 ? "货架编码" : "货架条码" };
                for (int j = 0; j < names.Length; j++) fields[i][j] = Check(layouts[i], names[j], 110);
            }
            chkLabelName_1_1 = fields[0][0]; chkLabelName_1_2 = fields[1][0];
            chkName_1_1 = fields[0][1]; chkName_1_2 = fields[1][1];
            chkAddress_1_1 = fields[0][2]; chkAddress_1_2 = fields[1][2];
            chkUnit_1_1 = fields[0][3]; chkUnit_1_2 = fields[1][3];
            chkLabelSize_1_1 = fields[0][4]; chkLabelSize_1_2 = fields[1][4];
            chkLabelLocation_1_1 = fields[0][5]; chkLabelLocation_1_2 = fields[1][5];
            chkBarcode_1_1 = chkLabelBarcode_1_1 = fields[0][6]; chkBarcode_1_2 = chkLabelBarcode_1_2 = fields[1][6];
            chkPrice_1_1 = chkLabelPrice_1_1 = fields[0][7]; chkPrice_1_2 = chkLabelPrice_1_2 = fields[1][7];
            chkPeople_1_1 = chkLabelPeople_1_1 = fields[0][8]; chkPeople_1_2 = chkLabelPeople_1_2 = fields[1][8];
            chkGAP_1_1 = fields[0][9]; chkGAP_1_2 = fields[1][9];

            // Created for .LabelSettings' handlers, which keep them hidden (custom texts, alignment).
            cboCompetence = new UCComboBox();
            cboAlignment = new UCComboBox();
            cboLabelSize_1_1 = new UCComboBox();
            cboLabelSize_1_2 = new UCComboBox();
            cboLabelLocation_1_1 = new UCComboBox();
            cboLabelLocation_1_2 = new UCComboBox();
            txtEditCompetence = new UCTextBoxEx { Visible = false };
            txtEditCodeValue_1_1 = new UCTextBoxEx { Visible = false };
            txtEditCodeValue_1_2 = new UCTextBoxEx { Visible = false };
            txtEditName_1_1 = new UCTextBoxEx { Visible = false };
            txtEditName_1_2 = new UCTextBoxEx { Visible = false };
            txtEditAddress_1_1 = new UCTextBoxEx { Visible = false };
            txtEditAddress_1_2 = new UCTextBoxEx { Visible = false };
            lblEditlabelName_1_1 = new Label { Visible = false };
            lblEditlabelName_1_2 = new Label { Visible = false };

            var buttons = new FlowLayoutPanel { AutoSize = true };
            btnSave = new UCBtnExt { BtnText = "保存", Width = 120, Height = 40 };
            btnPrint = new UCBtnExt { BtnText = "打印测试", Width = 120, Height = 40 };
            buttons.Controls.Add(btnSave);
            buttons.Controls.Add(btnPrint);
            right.Controls.Add(buttons);

            Controls.Add(main);
            Size = new Size(1015, 700);

            Load += UCLabelPrinter_Load;
            radioLabelPrinter.CheckedChangeEvent += radioLabelPrinter_CheckedChanged;
            radioLabelPrinter.CheckedChangeEvent += ptype_CheckedChanged;
            radioLabelPrinter.CheckedChangeEvent += printType_CheckedChanged;
            radioPrinter.CheckedChangeEvent += ptype_CheckedChanged;
            radioPrinter.CheckedChangeEvent += printType_CheckedChanged;
            radioCross.CheckedChangeEvent += radioCross_CheckedChanged;
            radioCross.CheckedChangeEvent += printCompetence_CheckedChanged;
            // 横印 and 竖印 are the two sides of one choice.
            radioCross.CheckedChangeEvent += (s, e) => radioPortrait.Checked = !radioCross.Checked;
            radioPortrait.CheckedChangeEvent += (s, e) => radioCross.Checked = !radioPortrait.Checked;
            radioManualCutting.CheckedChangeEvent += radioManualCutting_CheckedChanged;
            radioLabelSize_1.CheckedChangeEvent += (s, e) => GapState();
            radioLabelSize_2.CheckedChangeEvent += (s, e) => GapState();
            btnSave.BtnClick += btnSave_BtnClick;
            btnPrint.BtnClick += btnPrint_Click;
        }

        /// <summary>Saves the page (SaveSetPara), which also sets up the label printer again.</summary>
        private void btnSave_BtnClick(object sender, EventArgs e)
        {
            // If the printer type is not valid, nothing is saved and no tip appears here.
            if (!ptype_valid())
                return;
            try
            {
                // The success tip shows only when SaveSetPara returns true; a thrown exception's
                // message becomes the error tip.
                if (SaveSetPara())
                    FrmTips.ShowTipsSuccess(FindForm(), "保存成功");
            }
            catch (Exception ex)
            {
                FrmTips.ShowTipsError(FindForm(), ex.Message);
            }
        }

        /// <summary>TagState runs the serial box's Leave handler; no copy of the first commit has a body for it.</summary>
        private void cboSerial_Leave(object sender, EventArgs e)
        {
        }

        private static FlowLayoutPanel Group(Control parent, string title) => SettingsView.Group(parent, title, 470);

        /// <summary>A caption and its box, kept on one line.</summary>
        private static T Field<T>(Control parent, string label, T box) where T : Control
        {
            var line = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0) };
            line.Controls.Add(new Label { Text = label, AutoSize = true, Margin = new Padding(3, 10, 3, 3) });
            line.Controls.Add(box);
            parent.Controls.Add(line);
            return box;
        }

        private static UCComboBox Combo(Control parent, string label, List<KeyValuePair<string, string>> source)
        {
            // The driver and USB combos pass a null source, so they start with no items.
            return Field(parent, label, new UCComboBox { Source = source, Width = 160 });
        }

        /// <summary>
        /// Width defaults to 160; the port box asks for 80.
        /// </summary>
        private static UCTextBoxEx Text(Control parent, string label, int width = 160)
        {
            return Field(parent, label, new UCTextBoxEx { Width = width, Height = 32 });
        }

        private static UCCheckBox Check(Control parent, string text, int width = 150) => SettingsView.Add(parent, new UCCheckBox { TextValue = text, Width = width });

        private static UCRadioButton Radio(Control parent, string text, string group, int width = 120) => SettingsView.Add(parent, new UCRadioButton { TextValue = text, GroupName = group, Width = width });
    }
}
