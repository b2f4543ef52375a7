/*
 * Lets the user pick one of four import source types with radio buttons, each matched to its own
 * panel of connection fields, and shows goods data in a grid next to a tree. The constructor
 * builds the controls, fills a fixed option list, masks three inputs and turns on double buffering
 * for the grid. Load sets the window title, fills two combo boxes and hands LoadImportSources to
 * ControlHelper.ThreadRunExt. When the first two radio buttons are checked, their handlers show
 * the matching panel. If 导入定义 is set, they also copy its stored connection values into that panel
 * and call the matching load handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using WELVOLIN.Models;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Utils;
using WELVOLIN.Common;
using WELVOLIN.Bll;
using WELVOLIN.Controls.Forms;
using Updater;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1 {
        /// <summary>
        /// Gets seven pairs from the constructor, kept in the order they are appended.
        /// </summary>
        private List<KeyValuePair<string, string>> 删除旧分类别名属性 = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Holds the connection values that the radio handlers copy into the panel fields. While it
        /// is null, those handlers only switch panels.
        /// </summary>
        private ImportJsonEntity 导入定义;
        private string 导入源类型编号 = string.Empty;
        private UCRadioButton rdoType1;
        private UCRadioButton rdoType2;
        private UCRadioButton rdoType3;
        private UCRadioButton rdoType4;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private UCTextBoxEx txtAppId;
        private UCTextBoxEx ucTextBoxEx1;
        private UCTextBoxEx txtType1Desc;
        private UCComboBox cboDb1Type;
        private Panel panel2;
        private UCBtnExt ucBtnExt1;
        private Panel panel3;
        private Panel pnlImportType4;
        private Label label5;
        private UCTextBoxEx ucTextBoxEx2;
        private Panel pnlImportType3;
        private Label label6;
        private Label label7;
        private UCTextBoxEx ucTextBoxEx3;
        private UCTextBoxEx txtDbIP;
        private Panel pnlImportType2;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private UCTextBoxEx txtServer;
        private UCTextBoxEx txtPort;
        private UCTextBoxEx txtSecret;
        private UCTextBoxEx txtUser;
        private Panel pnlImportType1;
        private UCBtnExt ucBtnExt2;
        private UCBtnExt ucBtnExt3;
        private UCBtnExt ucBtnExt4;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private UCSplitLine_V ucSplitLine_V1;
        private TreeViewEx treeViewEx1;
        private DataGridView dataGridView1;
        private UCSplitLine_H ucSplitLine_H1;
        private Panel panel9;
        private Panel panel10;
        private Label label12;
        private UCComboBox ucComboBox1;
        private UCBtnExt ucBtnExt5;
        private Label label13;
        private UCComboBox ucComboBox2;
        private UCBtnExt ucBtnExt6;
        private UCBtnExt ucBtnExt7;
        private ProcessExt processExt1;
        private Label lblErrInfo;
        private UCBtnExt ucBtnExt8;
        private UCBtnExt ucBtnExt9;
        private UCCheckBox ucCheckBox1;
        private Panel panel11;
        private Panel panel12;
        private UCComboBox categoryId;
        private Label label14;
        private Label label15;
        private UCBtnExt ucBtnExt10;
        private UCCheckBox ucCheckBox2;
        public FrmImportGoods() {
            InitializeView();

            删除旧分类别名属性.Add(new KeyValuePair<string, string>("", ""));
            删除旧分类别名属性.Add(new KeyValuePair<string, string>("", "删除原有的分类"));
            删除旧分类别名属性.Add(new KeyValuePair<string, string>("", "清除原有别名"));
            删除旧分类别名属性.Add(new KeyValuePair<string, string>("", "清除原有属性"));
            删除旧分类别名属性.Add(new KeyValuePair<string, string>("", ""));
            删除旧分类别名属性.Add(new KeyValuePair<string, string>("", ""));
            删除旧分类别名属性.Add(new KeyValuePair<string, string>("", ""));
            // Masks the inner text inputs of three fields. txtSecret later receives MySqlPW from
            // the second radio handler, so that value appears as bullets too.
            txtAppId.txtInput.PasswordChar = '●';
            txtSecret.txtInput.PasswordChar = '●';
            txtDbIP.txtInput.PasswordChar = '●';

            // DoubleBuffered is a protected member of Control, so it cannot be set from outside
            // the grid directly. Reflection with BindingFlags.NonPublic sets it to true, which
            // cuts flicker when the grid repaints.
            dataGridView1.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
        }
        private void FrmImportGoods_Load(object sender, EventArgs e) {
            // Uses the application's product name and version, not a fixed caption, as the window
            // title.
            Text = Application.ProductName + " " + Application.ProductVersion;

            List<KeyValuePair<string, string>> categories = new List<KeyValuePair<string, string>>();
            categories.Add(new KeyValuePair<string, string>("", ""));
            // Gives the category combo a one-entry source and selects that entry, so the combo
            // starts with a selection.
            categoryId.Source = categories;
            categoryId.SelectedValue = "";

            List<KeyValuePair<string, string>> db1Types = new List<KeyValuePair<string, string>>();
            db1Types.Add(new KeyValuePair<string, string>("SPBrand", "商标"));
            db1Types.Add(new KeyValuePair<string, string>("SPUnit", "单位"));
            cboDb1Type.Source = db1Types;
            // Selects SPBrand first. The first radio handler resets the combo to this same value
            // before loading.
            cboDb1Type.SelectedValue = "SPBrand";

            // Passes this form and LoadImportSources to the helper, along with an empty control
            // array and the other arguments exactly as written.
            ControlHelper.ThreadRunExt(this, LoadImportSources, null, new Control[0], false, null, 200);
        }

        /// <summary>
        /// Each radio handler sets all four panel Visible flags, so exactly one import panel shows.
        /// A new source type needs its panel hidden in every other handler as well.
        /// </summary>
        private void rdoType1_CheckedChangeEvent(object sender, EventArgs e) {
            if (rdoType1.Checked) {
                pnlImportType1.Visible = true;
                pnlImportType2.Visible = false;
                pnlImportType3.Visible = false;
                pnlImportType4.Visible = false;
                if (导入定义 != null) {
                    txtType1Desc.Text = 导入定义.MSSqlIP;
                    cboDb1Type.SelectedValue = "SPBrand";
                    // Calls the click handler with null sender and args, so that handler must not
                    // dereference either one.
                    btnLoadDB1_BtnClick(null, null);
                }
            }
        }
        private void rdoType2_CheckedChangeEvent(object sender, EventArgs e) {
            if (rdoType2.Checked) {
                pnlImportType2.Visible = true;
                pnlImportType1.Visible = false;
                pnlImportType3.Visible = false;
                pnlImportType4.Visible = false;
                if (导入定义 != null) {
                    txtServer.Text = 导入定义.MySqlIP;
                    // MySqlPort is converted with ToString because the text box holds only
                    // strings. Any parse back must handle text the user has edited.
                    txtPort.Text = 导入定义.MySqlPort.ToString();
                    txtUser.Text = 导入定义.MySqlUN;
                    txtSecret.Text = 导入定义.MySqlPW;
                    // Loads from the second source right after its fields are filled, using the
                    // same null arguments as the first handler.
                    btnLoadDB2_BtnClick(null, null);
                }
            }
        }
    }
}
