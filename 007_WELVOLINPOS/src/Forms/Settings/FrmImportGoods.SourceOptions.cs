/*
 * Handles source selection on the goods import form. Radio-button handlers switch which option
 * panel is visible, and file dialogs fill path boxes. Two load buttons validate their connection
 * fields and then start a database-list load on a worker thread through
 * ControlHelper.ThreadRunExt. The rdoType3 handler can also use a pending
 * HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN object (Name, SqlitePath, TableName, SqliteWal) to find a
 * SQLite file in a chosen folder, fill the table fields and run btnLoadTable_BtnClick. The header
 * strip NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD tracks dgvSources through column resizing and
 * horizontal scrolling.
 */
namespace WELVOLIN.POS.Forms.Settings
{
    using WELVOLIN.Controls;
    using WELVOLIN.Controls.Controls;
    using WELVOLIN.Controls.Forms;
    using WELVOLIN.DBUpdater;
    using WELVOLIN.POS.Properties;
    using WELVOLIN.Utils;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmImportGoods : FrmTemp1
    {
        private void rdoType3_CheckedChangeEvent(object sender, EventArgs e)
        {
            // The handler also runs when the button becomes unchecked, and returning here leaves
            // every panel as it was.
            if (!this.BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK.Checked)
            {
                return;
            }
            // Shows MDNMBIOKHEELDJKNAKCCBMMCPDIELMANJFCF and hides the other three panels.
            this.MDNMBIOKHEELDJKNAKCCBMMCPDIELMANJFCF.Visible = true;
            this.ADEFHGEIKAIJDNFFCDAKCHPKJAIFEJEEMIHF.Visible = false;
            this.HDKGECOFEGFFCBHMLHFPDKOOGEGHLMGIINDK.Visible = false;
            this.JGIJAGOJKACDPAPEGBKNKCHOMPACIANMMPMJ.Visible = false;
            // Without a pending object the handler stops after switching panels, so the folder
            // prompt below appears only when that object was set beforehand.
            if (this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN == null)
            {
                return;
            }
            base.Message("" + this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN.Name + "");
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "" + this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN.Name + "";
            dlg.ShowNewFolderButton = false;
            // Cancelling clears the pending object, so checking this button again only switches
            // panels until the object is set once more.
            if (dlg.ShowDialog((IWin32Window) this) != DialogResult.OK)
            {
                this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN = null;
                return;
            }
            // SqlitePath is combined with the chosen folder, so folder C:\Data and SqlitePath
            // "db\goods.db" give C:\Data\db\goods.db. If SqlitePath is absolute, Path.Combine
            // returns it unchanged.
            string strFile = Path.Combine(dlg.SelectedPath, this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN.SqlitePath);
            // A missing file also clears the pending object, after the message box.
            if (!File.Exists(strFile))
            {
                MessageBox.Show((IWin32Window) this, "");
                this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN = null;
                return;
            }
            // The path, table name and WAL box are filled before the table load is invoked. That
            // load is passed null as both sender and event args. On this path the pending object
            // is left set.
            this.LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD.Text = strFile;
            this.KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF.Text = this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN.TableName;
            this.BFGOFGJOKODAIJAKMOHKAIAOPJBIFCGLIIND.Checked = this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN.SqliteWal;
            base.Message("" + this.HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN.Name + "");
            this.btnLoadTable_BtnClick(null, null);
        }

        private void rdoType4_CheckedChangeEvent(object sender, EventArgs e)
        {
            // Only a checked button changes the three panels below.
            if (this.MBLGCECLILHLLFMMDEBKMJFHCMAMGLKCGFOD.Checked)
            {
                this.JGIJAGOJKACDPAPEGBKNKCHOMPACIANMMPMJ.Visible = true;
                this.ADEFHGEIKAIJDNFFCDAKCHPKJAIFEJEEMIHF.Visible = false;
                this.HDKGECOFEGFFCBHMLHFPDKOOGEGHLMGIINDK.Visible = false;
            }
            // Runs on both check and uncheck, unlike the rest of this handler.
            this.MDNMBIOKHEELDJKNAKCCBMMCPDIELMANJFCF.Visible = false;
        }

        private void dgvSources_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The flag is reset in the finally block, so it is cleared even on the early
                // return or on an exception.
                this.isControl = true;
                int intCol = e.Column.Index;
                // Searches only the strip's direct children for "header2_" plus the column index.
                // No match, or more than one, skips all resizing.
                Control[] controlArray1 = this.NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Find("header2_" + intCol, false);
                if (controlArray1 == null || controlArray1.Length != 1)
                {
                    return;
                }
                ControlWidthCounter widthSum = new ControlWidthCounter();
                controlArray1[0].Width = e.Column.Width;
                // AddWidth is applied to each child of the strip, starting from zero. The
                // resulting intWidth becomes the strip's own width.
                widthSum.intWidth = 0;
                // ToList copies the child collection before it is iterated.
                this.NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Cast<Control>().ToList<Control>().ForEach(new Action<Control>(widthSum.AddWidth));
                this.NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Width = widthSum.intWidth;
            }
            finally
            {
                this.isControl = false;
            }
        }

        private void dgvSources_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical scrolling is ignored, because only horizontal offsets move the header
            // strip.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                if (e.NewValue != e.OldValue)
                {
                    // Moves the strip by the negative scroll offset: a scroll value of 120 puts it
                    // at x = -120, keeping each header over its column.
                    this.NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Location = new Point(e.NewValue * -1, 0);
                }
            }
        }

        private void btnLoadDB1_BtnClick(object sender, EventArgs e)
        {
            // All four inputs are copied into the loader before validation, so the loader's Load
            // reads these captured strings, not the live text boxes.
            DatabaseListLoader click = new DatabaseListLoader();
            click.Owner = this;
            click.strIP = this.DCGLAAHJGEHMDNLFGOFABKIHKPGAPBCOJIAO.Text;
            click.strCheckType = this.IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC.Text;
            click.strUserName = this.AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG.Text;
            click.strPassword = this.OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF.Text;
            // Checks run in order: server, then type, then credentials. The first empty value
            // shows its message and stops.
            if (string.IsNullOrEmpty(click.strIP))
            {
                base.Message("请输入Sql Server 的服务器名称或IP地址");
                return;
            }
            if (string.IsNullOrEmpty(click.strCheckType))
            {
                base.Message("请先打开原始数据文件");
                return;
            }
            // Account and password are required only when the type is not "MSSQL", because those
            // boxes are disabled for that type.
            if (!click.strCheckType.Equals("MSSQL"))
            {
                if (string.IsNullOrEmpty(click.strUserName))
                {
                    base.Message("请输入Sql Server 的账户");
                    return;
                }
                if (string.IsNullOrEmpty(click.strPassword))
                {
                    base.Message("请输入Sql Server 的密码");
                    return;
                }
            }
            // The previous list is cleared before the new load starts.
            this.IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ.Source = null;
            ControlHelper.ThreadRunExt(this, new Action(click.Load), null, new Control[0], true, null, 200);
        }

        private void btnLoadDB2_BtnClick(object sender, EventArgs e)
        {
            // Unlike the loader above, this one has no type box, so account and password are
            // always required. The port is converted with ToInt32 but not checked here.
            CLoadDB2ButtonClick click = new CLoadDB2ButtonClick();
            click.form = this;
            click.strIP = this.HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ.Text;
            click.intPort = this.JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED.Text.ToInt32();
            click.strUserName = this.JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD.Text;
            click.strPassword = this.PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML.Text;
            if (string.IsNullOrEmpty(click.strIP))
            {
                base.Message("请输入Sql Server 的服务器名称或IP地址");
                return;
            }
            if (string.IsNullOrEmpty(click.strUserName))
            {
                base.Message("请输入Sql Server 的账户");
                return;
            }
            if (string.IsNullOrEmpty(click.strPassword))
            {
                base.Message("请输入Sql Server 的密码");
                return;
            }
            this.IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ.Source = null;
            ControlHelper.ThreadRunExt(this, new Action(click.LoadDatabases), null, new Control[0], true, null, 200);
        }

        private void btnSelectSqlite_BtnClick(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "";
            dlg.Multiselect = false;
            // Cancelling leaves the path box unchanged.
            if (dlg.ShowDialog((IWin32Window) this) == DialogResult.OK)
            {
                this.LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD.Text = dlg.FileName;
            }
        }

        private void btnSelectExcel_BtnClick(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The single filter entry matches .xls and .xlsx files.
            dlg.Filter = "所有文件(*.*)|*.xls;*.xlsx";
            dlg.Multiselect = false;
            if (dlg.ShowDialog((IWin32Window) this) == DialogResult.OK)
            {
                this.FNEPCEMFDJANBOHHKKAMKJHNNKLEPFNOMHMC.Text = dlg.FileName;
            }
        }

        private void cboSqlServerType_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Uses the same exact, case-sensitive "MSSQL" comparison as btnLoadDB1_BtnClick, so
            // the enabled boxes match which credentials that handler requires.
            if (this.IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC.Text.Equals("MSSQL"))
            {
                this.AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG.Enabled = false;
                this.OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF.Enabled = false;
            }
            else
            {
                this.AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG.Enabled = true;
                this.OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF.Enabled = true;
            }
        }
    }
}
