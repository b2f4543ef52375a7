/*
 * Builds the import form's whole control tree in code. InitializeView creates each control, stores
 * it in its readable field and in the matching field here, attaches its handlers, and only then
 * calls InitializeComponent, which sets properties on controls it expects to exist. It then docks
 * the rows and panels onto the form. The four source panels share one area, and only the first
 * three are hidden at the start, with the Excel source checked. Small static factories give radio
 * buttons, text boxes, buttons and rows a common size, and NewSourcePanel lays out one source's
 * fields as caption/control pairs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Updater;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    // The view of FrmImportGoods, which the first commit lacks: .SourceOptions.Designer's InitializeComponent
    // only sets a few properties of three controls and creates none. The handlers of .cs/.SourceOptions/.SourceChecks/.ColumnMapping/.ImportUpload name
    // the same controls twice, readable in .cs and obfuscated in the others; each pair is one
    // control here (declared as they are, both names kept).
    public partial class FrmImportGoods
    {
        /// <summary>
        /// The four source radio buttons; InitializeView makes them the same objects as rdoType1 to
        /// rdoType4, in that order.
        /// </summary>
        private UCRadioButton ACADDNHLDJGGHNFHGFLCKNJFCAKCPFHDJABM;
        private UCRadioButton HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ;
        private UCRadioButton BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK;
        private UCRadioButton MBLGCECLILHLLFMMDEBKMJFHCMAMGLKCGFOD;
        /// <summary>
        /// The four source panels; InitializeView makes them the same objects as pnlImportType1 to
        /// pnlImportType4.
        /// </summary>
        private Panel ADEFHGEIKAIJDNFFCDAKCHPKJAIFEJEEMIHF;
        private Panel HDKGECOFEGFFCBHMLHFPDKOOGEGHLMGIINDK;
        private Panel MDNMBIOKHEELDJKNAKCCBMMCPDIELMANJFCF;
        private Panel JGIJAGOJKACDPAPEGBKNKCHOMPACIANMMPMJ;
        /// <summary>
        /// Input boxes of the source panels; each holds the same object as the readable field it is
        /// chained with in InitializeView.
        /// </summary>
        private UCTextBoxEx DCGLAAHJGEHMDNLFGOFABKIHKPGAPBCOJIAO;
        private UCComboBox IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC;
        private UCTextBoxEx AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG;
        private UCTextBoxEx OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF;
        private UCComboBox IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ;
        private UCTextBoxEx HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ;
        private UCTextBoxEx JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED;
        private UCTextBoxEx JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD;
        private UCTextBoxEx PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML;
        private UCComboBox BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP;
        private UCTextBoxEx LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD;
        private UCTextBoxEx KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF;
        private UCCheckBox BFGOFGJOKODAIJAKMOHKAIAOPJBIFCGLIIND;
        private UCTextBoxEx FNEPCEMFDJANBOHHKKAMKJHNNKLEPFNOMHMC;
        /// <summary>
        /// The table tree on the left of the lower area, whose AfterSelect goes to
        /// tvTable_AfterSelect.
        /// </summary>
        private TreeViewEx NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM;
        private Panel NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD;
        private DataGridView PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH;
        /// <summary>
        /// Progress bar and status label of the action row, also reached through
        /// processExt1/lblErrInfo and the two properties below.
        /// </summary>
        private ProcessExt DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK;
        private Label OPJEGEDEFDCMOFCGABHMPLCIPHAHIFEHGIHK;
        /// <summary>
        /// The 导入方案 combo box in the source row; its selection change goes to
        /// cboConfigs_SelectedChangedEvent.
        /// </summary>
        private UCComboBox JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF;
        private UCCheckBox MMIMHOCKCOCLIIJOLIBAGHMDHJOIELDKDLJC;
        /// <summary>The choices of each column's mapping box; "(空)" = the column is not imported.</summary>
        private List<KeyValuePair<string, string>> LLFPIDLBNJCLDELKEELACICNCIBFLKGKJPNB = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("(空)", "(空)"),
            new KeyValuePair<string, string>("code", "商品编码"),
            new KeyValuePair<string, string>("name", "商品名称"),
            new KeyValuePair<string, string>("price", "售价"),
            new KeyValuePair<string, string>("singlePrice", "单价"),
            new KeyValuePair<string, string>("spec", "规格"),
            new KeyValuePair<string, string>("unit", "单位"),
        };
        /// <summary>The saved import definition in use (null: none).</summary>
        private ImportJsonEntity HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN;
        private bool isControl;

        // .MySqlImport names the progress bar and its label so.
        private ProcessExt ProcessExt { get { return DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK; } }
        /// <summary>
        /// Returns the same Label as lblErrInfo, so progress text and error text share one control.
        /// </summary>
        private Label LblProcess { get { return OPJEGEDEFDCMOFCGABHMPLCIPHAHIFEHGIHK; } }

        /// <summary>
        /// Must run before InitializeComponent. That method assigns properties of ucTextBoxEx1,
        /// ucComboBox1 and ucCheckBox1 without creating them, so calling it first would throw
        /// NullReferenceException.
        /// </summary>
        private void InitializeView()
        {
            // One font instance shared by the tree, the status label and the scheme caption.
            Font font = new Font("微软雅黑", 10F);
            rdoType1 = ACADDNHLDJGGHNFHGFLCKNJFCAKCPFHDJABM = NewRadio("SQL Server", rdoType1_CheckedChangeEvent);
            rdoType2 = HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ = NewRadio("MySQL / MariaDB", rdoType2_CheckedChangeEvent);
            rdoType3 = BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK = NewRadio("SQLite 文件", rdoType3_CheckedChangeEvent);
            rdoType4 = MBLGCECLILHLLFMMDEBKMJFHCMAMGLKCGFOD = NewRadio("Excel 文件", rdoType4_CheckedChangeEvent);
            txtType1Desc = DCGLAAHJGEHMDNLFGOFABKIHKPGAPBCOJIAO = NewText();
            // The keys TYPE_1/TYPE_2 are what a selection reports;
            // cboSqlServerType_SelectedChangedEvent handles changes.
            IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC = new UCComboBox { Source = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("TYPE_1", "Windows 身份验证"), new KeyValuePair<string, string>("TYPE_2", "SQL Server 身份验证") } };
            IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC.SelectedChangedEvent += cboSqlServerType_SelectedChangedEvent;
            ucTextBoxEx1 = AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG = NewText();
            txtAppId = OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF = NewText();
            ucComboBox1 = IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ = new UCComboBox();
            ucBtnExt5 = NewButton("读取数据库", btnLoadDB1_BtnClick);
            txtServer = HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ = NewText();
            txtPort = JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED = NewText();
            // Prefilled with 3306, the usual MySQL port, so the field starts filled for the
            // MySQL/MariaDB source.
            txtPort.Text = "3306";
            txtUser = JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD = NewText();
            txtSecret = PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML = NewText();
            ucComboBox2 = BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP = new UCComboBox();
            ucBtnExt6 = NewButton("读取数据库", btnLoadDB2_BtnClick);
            ucTextBoxEx3 = LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD = NewText();
            txtDbIP = KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF = NewText();
            ucCheckBox2 = BFGOFGJOKODAIJAKMOHKAIAOPJBIFCGLIIND = new UCCheckBox { TextValue = "WAL 模式" };
            ucTextBoxEx2 = FNEPCEMFDJANBOHHKKAMKJHNNKLEPFNOMHMC = NewText();
            // Set after creation because NewText and the UCComboBox constructor leave other
            // widths; the file boxes get 420 to fit long paths.
            ucComboBox1.Width = ucComboBox2.Width = 150;
            ucTextBoxEx3.Width = ucTextBoxEx2.Width = 420;

            // Arguments go in caption/control pairs. The last pair (null, ucBtnExt5) puts the
            // 读取数据库 button straight after the 数据库 combo with no label.
            pnlImportType1 = ADEFHGEIKAIJDNFFCDAKCHPKJAIFEJEEMIHF = NewSourcePanel("服务器", txtType1Desc, "验证方式", IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC, "用户名", ucTextBoxEx1, "密码", txtAppId, "数据库", ucComboBox1, null, ucBtnExt5);
            pnlImportType2 = HDKGECOFEGFFCBHMLHFPDKOOGEGHLMGIINDK = NewSourcePanel("服务器", txtServer, "端口", txtPort, "用户名", txtUser, "密码", txtSecret, "数据库", ucComboBox2, null, ucBtnExt6);
            // Eight items make four pairs: caption, path box, unlabelled 选择 button, 密码 caption and
            // box, and the unlabelled WAL checkbox.
            pnlImportType3 = MDNMBIOKHEELDJKNAKCCBMMCPDIELMANJFCF = NewSourcePanel("数据库文件", ucTextBoxEx3, null, NewButton("选择", btnSelectSqlite_BtnClick), "密码", txtDbIP, null, ucCheckBox2);
            pnlImportType4 = JGIJAGOJKACDPAPEGBKNKCHOMPACIANMMPMJ = NewSourcePanel("Excel 文件", ucTextBoxEx2, null, NewButton("选择", btnSelectExcel_BtnClick));

            JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF = new UCComboBox { Width = 200 };
            JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF.SelectedChangedEvent += cboConfigs_SelectedChangedEvent;
            ucCheckBox1 = MMIMHOCKCOCLIIJOLIBAGHMDHJOIELDKDLJC = new UCCheckBox();
            processExt1 = DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK = new ProcessExt { Width = 240, Height = 20, Margin = new Padding(10, 12, 3, 3) };
            lblErrInfo = OPJEGEDEFDCMOFCGABHMPLCIPHAHIFEHGIHK = new Label { AutoSize = true, Font = font, Margin = new Padding(6, 12, 3, 3) };

            // HideSelection = false keeps the chosen table highlighted after focus moves to the
            // grid.
            treeViewEx1 = NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM = new TreeViewEx { Dock = DockStyle.Left, Width = 220, Font = font, HideSelection = false };
            treeViewEx1.AfterSelect += tvTable_AfterSelect;
            // Not docked: only its location is fixed and its height follows panel9, so
            // dgvSources_Scroll can move it horizontally in step with the grid.
            panel10 = NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD = new Panel { Location = new Point(0, 0), Height = 32 };
            panel9 = new Panel { Dock = DockStyle.Top, Height = 32 };
            panel9.Controls.Add(panel10);
            // AllowUserToAddRows = false removes the blank new-row line, so the grid shows only
            // source rows.
            dataGridView1 = PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AllowUserToAddRows = false, ReadOnly = true, BackgroundColor = Color.White };
            dataGridView1.ColumnAdded += dgvSources_ColumnAdded;
            dataGridView1.ColumnWidthChanged += dgvSources_ColumnWidthChanged;
            dataGridView1.Scroll += dgvSources_Scroll;
            dataGridView1.DataError += dgvSources_DataError;
            cboDb1Type = new UCComboBox();
            categoryId = new UCComboBox();

            // Also sets ClientSize to 600×200, FrmTitle to null and wires the Load handler. The
            // later lines overwrite the size and title.
            InitializeComponent();

            // Placed after InitializeComponent because it sets this checkbox's TextValue to "" and
            // AutoSize to true; earlier values would be lost.
            ucCheckBox1.TextValue = "不覆盖已有的商品";
            ucCheckBox1.AutoSize = false;
            FlowLayoutPanel types = NewRow(rdoType1, rdoType2, rdoType3, rdoType4, new Label { Text = "导入方案", AutoSize = true, Font = font, Margin = new Padding(30, 8, 3, 3) }, JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF);
            panel3 = new Panel { Dock = DockStyle.Top, Height = 84 };
            // All four panels are Dock.Fill in the same 84-pixel strip, so they overlap and
            // visibility alone decides which one shows.
            panel3.Controls.AddRange(new Control[] { pnlImportType1, pnlImportType2, pnlImportType3, pnlImportType4 });
            FlowLayoutPanel actions = NewRow(ucBtnExt2 = NewButton("测试连接", btnTest_BtnClick), ucBtnExt3 = NewButton("读取表", btnLoadTable_BtnClick), ucBtnExt4 = NewButton("导入商品", btnImportGoods_BtnClick), ucCheckBox1, processExt1, lblErrInfo);
            ucCheckBox1.Margin = new Padding(10, 8, 3, 3);
            ucCheckBox1.Width = 200;
            // Dock layout runs from the last-added control first. Here the tree takes the left
            // edge, panel9 the top of what remains, and the grid fills the rest.
            panel4 = new Panel { Dock = DockStyle.Fill };
            panel4.Controls.Add(dataGridView1);
            panel4.Controls.Add(panel9);
            panel4.Controls.Add(treeViewEx1);
            // For the same reason, the form docks types at the very top, then panel3, then
            // actions, and panel4 fills the remainder.
            Controls.Add(panel4);
            Controls.Add(actions);
            Controls.Add(panel3);
            Controls.Add(types);
            Padding = new Padding(10, 0, 10, 10);
            ClientSize = new Size(1100, 660);
            StartPosition = FormStartPosition.CenterScreen;
            FrmTitle = "导入商品";
            // The mapping row sits over the grid's columns: no scroll bar of its own, moved by dgvSources_Scroll.
            panel9.Resize += (s, e) => panel10.Height = panel9.Height;
            // pnlImportType4 is left visible, matching the Excel radio button checked next.
            pnlImportType1.Visible = pnlImportType2.Visible = pnlImportType3.Visible = false;
            // Set last so its change handler runs only once every control it may touch exists.
            rdoType4.Checked = true;
        }

        private static UCRadioButton NewRadio(string text, EventHandler changed)
        {
            // All four share GroupName "ImportType" and the same width of 170.
            var r = new UCRadioButton { TextValue = text, GroupName = "ImportType", Width = 170 };
            r.CheckedChangeEvent += changed;
            return r;
        }

        private static UCTextBoxEx NewText()
        {
            // Every text box gets the same 120×32 size with the on-screen keyboard turned off;
            // wider boxes are resized afterwards.
            return new UCTextBoxEx { Width = 120, Height = 32, IsShowKeyboard = false, InputType = TextInputType.NotControl };
        }

        private static UCBtnExt NewButton(string text, EventHandler click)
        {
            var b = new UCBtnExt { BtnText = text, Width = 110, Height = 34 };
            b.BtnClick += click;
            return b;
        }

        /// <summary>
        /// WrapContents = false keeps a row on one 42-pixel line even when its controls are wider
        /// than the form.
        /// </summary>
        private static FlowLayoutPanel NewRow(params Control[] controls)
        {
            var row = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 42, WrapContents = false };
            row.Controls.AddRange(controls);
            return row;
        }

        /// <summary>One source's fields: caption/box pairs (a null caption puts the control next to the previous one).</summary>
        private static Panel NewSourcePanel(params object[] items)
        {
            // Dock.Fill makes the panel take the whole strip when added to panel3, and wrapping
            // moves fields to a new line when they do not fit.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = true };
            // Reads items two at a time; an odd trailing item is skipped. For example, the Excel
            // call has four items, so i is 0 and then 2.
            for (int i = 0; i + 1 < items.Length; i += 2)
            {
                if (items[i] != null)
                {
                    // Each caption gets its own new Font object.
                    panel.Controls.Add(new Label { Text = (string)items[i], AutoSize = true, Font = new Font("微软雅黑", 10F), Margin = new Padding(10, 8, 3, 3) });
                }
                // The cast throws InvalidCastException if a non-Control is passed in a control
                // position.
                panel.Controls.Add((Control)items[i + 1]);
            }
            return panel;
        }
    }
}
