/*
 * Builds a row of drop-down boxes that map the columns of a chosen source table to goods fields
 * for import. Picking a table node in the tree validates the connection inputs for the selected
 * source kind, clears the previous boxes and grid data, and starts that reader's Read through
 * ThreadRunExt. As the reader's data adds grid columns, each new column gets a box named after its
 * index and sized to the column's width, pre-set from the saved import parameters. Choosing a
 * field in one box warns and resets it when another box already holds the same choice.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        /// <summary>
        /// Only child nodes start a read, because the parent node's text is used as the table name;
        /// root nodes return before anything is validated.
        /// </summary>
        private void tvTable_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var schema = new SchemaGetter();
            schema.form = this;
            if (e.Node.Parent == null)
                return;
            schema.strTableName = e.Node.Parent.Text;

            // Exactly one source branch runs, in the order shown. Each branch checks its inputs in
            // turn and stops at the first failure with a warning, so the existing boxes and grid
            // are kept until every input is valid.
            if (ACADDNHLDJGGHNFHGFLCKNJFCAKCPFHDJABM.Checked)
            {
                var cParam = new CODBCReader()
                {
                    schema = schema,
                    strIP = DCGLAAHJGEHMDNLFGOFABKIHKPGAPBCOJIAO.Text,
                    strCheckType = IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC.SelectedTextEx(),
                    strUserName = AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG.Text,
                    strPassword = OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF.Text
                };

                if (string.IsNullOrEmpty(cParam.strIP))
                {
                    Warn("服务器地址不能为空");
                    return;
                }
                if (string.IsNullOrEmpty(cParam.strCheckType))
                {
                    Warn("验证方式不能为空");
                    return;
                }
                // For the "TYPE_1" check type, user name and password may be empty; every other
                // check type needs both.
                if (cParam.strCheckType != "TYPE_1")
                {
                    if (string.IsNullOrEmpty(cParam.strUserName))
                    {
                        Warn("用户名不能为空");
                        return;
                    }
                    if (string.IsNullOrEmpty(cParam.strPassword))
                    {
                        Warn("密码不能为空");
                        return;
                    }
                }

                cParam.strDb = IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ.SelectedTextEx();
                if (string.IsNullOrEmpty(cParam.strDb))
                {
                    Warn("数据库不能为空");
                    return;
                }

                // Old column boxes and the grid's data are cleared before the new read, so the
                // boxes rebuilt through ColumnAdded reflect only the new table.
                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Clear();
                PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = null;
                this.ThreadRunExt(cParam.Read);
            }
            else if (HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ.Checked)
            {
                var cParam = new CMysqlReader()
                {
                    schema = schema,
                    strIP = HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ.Text,
                    intPort = Ext.ToInt(JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED.Text),
                    strUserName = JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD.Text,
                    strPassword = PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML.Text
                };

                if (string.IsNullOrEmpty(cParam.strIP))
                {
                    Warn("服务器地址不能为空");
                    return;
                }
                if (string.IsNullOrEmpty(cParam.strUserName))
                {
                    Warn("用户名不能为空");
                    return;
                }
                if (string.IsNullOrEmpty(cParam.strPassword))
                {
                    Warn("密码不能为空");
                    return;
                }

                cParam.strDB = BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP.SelectedTextEx();
                if (string.IsNullOrEmpty(cParam.strDB))
                {
                    Warn("数据库不能为空");
                    return;
                }

                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Clear();
                PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = null;
                this.ThreadRunExt(cParam.Read);
            }
            else if (BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK.Checked)
            {
                var cParam = new COleAccess()
                {
                    schema = schema,
                    strFile = LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD.Text,
                    strPassword = KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF.Text
                };

                if (string.IsNullOrEmpty(cParam.strFile))
                {
                    Warn("数据库文件不能为空");
                    return;
                }
                // Besides the path being non-empty, the file must exist on disk before the read is
                // started.
                if (!File.Exists(cParam.strFile))
                {
                    Warn("数据库文件不存在");
                    return;
                }

                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Clear();
                PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = null;
                this.ThreadRunExt(cParam.Read);
            }
            else if (MBLGCECLILHLLFMMDEBKMJFHCMAMGLKCGFOD.Checked)
            {
                var cParam = new CFileReader()
                {
                    schema = schema,
                    strFile = FNEPCEMFDJANBOHHKKAMKJHNNKLEPFNOMHMC.Text
                };

                if (string.IsNullOrEmpty(cParam.strFile))
                {
                    Warn("文件不能为空");
                    return;
                }
                if (!File.Exists(cParam.strFile))
                {
                    Warn("文件不存在");
                    return;
                }

                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Clear();
                PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = null;
                // Unlike the other branches, this one passes null and the form itself as extra
                // arguments to ThreadRunExt.
                this.ThreadRunExt(cParam.Read, null, this);
            }
        }

        /// <summary>
        /// Pre-selects a box from the saved import parameters, matching the column header held in
        /// Tag. It falls back to "(空)" when there are no parameters, when the source type is not
        /// one of the three listed, or when the selected table differs from the saved table name,
        /// compared case-insensitively through ToLower.
        /// </summary>
        private void SetComSelectAuto(UCComboBox uc)
        {
            var check = uc.Tag.ToString();
            if (HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN == null)
            {
                uc.TextValue = "(空)";
                return;
            }

            var importParam = HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN;
            if (importParam.SourceType != "TYPE_1" && importParam.SourceType != "TYPE_2" && importParam.SourceType != "TYPE_3")
            {
                uc.TextValue = "(空)";
                return;
            }

            if (NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.SelectedNode.Parent.Text.ToLower() != importParam.TableName.ToLower())
            {
                uc.TextValue = "(空)";
                return;
            }

            // The first matching field wins: a header equal to both the code and name fields is
            // shown as code.
            if (string.Equals(check, importParam.Field_Code, StringComparison.InvariantCultureIgnoreCase))
            {
                uc.TextValue = "商品编码";
            }
            else if (string.Equals(check, importParam.Field_Name, StringComparison.InvariantCultureIgnoreCase))
            {
                uc.TextValue = "商品名称";
            }
            else if (string.Equals(check, importParam.Field_Price, StringComparison.InvariantCultureIgnoreCase))
            {
                uc.TextValue = "售价";
            }
            else if (string.Equals(check, importParam.Field_SinglePrice, StringComparison.InvariantCultureIgnoreCase))
            {
                uc.TextValue = "单价";
            }
            else if (string.Equals(check, importParam.Field_Spec, StringComparison.InvariantCultureIgnoreCase))
            {
                uc.TextValue = "规格";
            }
            else if (string.Equals(check, importParam.Field_Unit, StringComparison.InvariantCultureIgnoreCase))
            {
                uc.TextValue = "单位";
            }
            else
            {
                uc.TextValue = "(空)";
            }

        }

        /// <summary>
        /// Runs once for each column added to the grid. If a box named "ucColumn" plus the column
        /// index already exists, it returns early, and finally still calls IsAutoClean(false), so
        /// the true/false pair stays balanced on every path.
        /// </summary>
        private void dgvSources_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                var counter = new ControlWidthCounter();
                this.IsAutoClean(true);

                if (NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Find("ucColumn" + e.Column.Index, false).Length > 0)
                    return;

                // The box is sized from the column's width at the moment it is added, and its Tag
                // keeps the header text that SetComSelectAuto compares against the saved field
                // names.
                var uc = new UCComboBox();
                uc.Font = new Font("微软雅黑", 8);
                uc.Width = e.Column.Width;
                uc.Dock = DockStyle.Left;
                uc.Name = "ucColumn" + e.Column.Index;
                uc.Source = LLFPIDLBNJCLDELKEELACICNCIBFLKGKJPNB;
                uc.BoxStyle = ComboBoxStyle.DropDownList;
                uc.Tag = e.Column.HeaderText;

                uc.SelectedChangedEvent += uc_SelectedChangedEvent;
                SetComSelectAuto(uc);

                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Add(uc);
                // Left-docked controls are laid out from the back of the z-order forward, so
                // moving each new box to index 0 places it to the right of earlier boxes. For
                // columns 0, 1 and 2 added in order, the boxes then read left to right as
                // ucColumn0, ucColumn1 and ucColumn2.
                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.SetChildIndex(uc, 0);

                // The counter is reset and every box in the panel is passed to AddWidth, and the
                // panel takes the resulting intWidth. This width is recomputed each time a column
                // is added.
                counter.intWidth = 0;
                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Cast<Control>().ToList().ForEach(counter.AddWidth);
                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Width = counter.intWidth;
            }
            finally
            {
                this.IsAutoClean(false);
            }
        }

        /// <summary>
        /// "(空)" marks a column as unmapped and gets the dark grey back colour. Any real choice
        /// gets the red highlight and is then checked against the other boxes.
        /// </summary>
        void uc_SelectedChangedEvent(object sender, EventArgs e)
        {
            UCComboBox uc = sender as UCComboBox;
            var matcher = new ComboMatcher() { uc = uc };

            bool empty = uc.SelectedTextEx() == "(空)";
            if (empty)
            {
                uc.BackColor = Color.FromArgb(64, 64, 64);
                return;
            }
            uc.BackColor = Color.FromArgb(255, 77, 59);

            var values = NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Cast<Control>().ToList();
            // The whole panel, including the changed box, is tested with matcher.IsSame. A count
            // above one is treated as the choice being used twice, and the changed box is set back
            // to "(空)".
            if (values.Count(matcher.IsSame) > 1)
            {
                Warn("当" + uc.TextValue + "设置了一个字段后，其他字段不能与该字段设置相同");
                uc.TextValue = "(空)";
            }
        }

    }
}
