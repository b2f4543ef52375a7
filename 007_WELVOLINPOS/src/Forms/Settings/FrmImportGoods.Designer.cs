using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : WELVOLIN.Controls.Forms.FrmTemp1
    {
        private void LoadImportConfigs()
        {
            List<string> names = new List<string>();
            string configs = Helpers.APIHelper.GetImportConfigs(names);
            if (fed(names) <= 0)
            {
                return;
            }
            IFACHOECNNPCJNKFDMJMBDAAMLPOPIJNCHPC = configs;
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            list.Add(new KeyValuePair<string, string>("不使用", "不使用"));
            foreach (string item in names)
            {
                list.Add(new KeyValuePair<string, string>(item, (string)fee(item)));
            }
            JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF.Source = list;
            JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF.SelectedValue = "不使用";
        }

        private static bool IsMapped(Control control)
        {
            return NotEquals(GetSelectedValue(control as UCComboBox), "不使用");
        }

        private static bool MatchesOption1(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16336));
        }

        private static bool MatchesOption2(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16358));
        }

        private static bool MatchesOption3(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16474));
        }

        private static bool MatchesOption4(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16440));
        }

        private static bool MatchesOption5(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16410));
        }

        private static bool MatchesOption6(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16388));
        }

        private static bool IsMapped2(Control control)
        {
            return NotEquals(GetSelectedValue(control as UCComboBox), "不使用");
        }

        private static bool CheckOption1(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16336));
        }

        private static bool CheckOption2(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16358));
        }

        private static bool CheckOption3(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16474));
        }

        private static bool CheckOption4(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16440));
        }

        private static bool CheckOption5(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16410));
        }

        private static bool CheckOption6(UCComboBox comboBox)
        {
            return StringEquals(GetSelectedValue(comboBox), GetString(16388));
        }

        internal static void InitRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.DOILGIBLMLAHEGCMPDOBECMPJCJBKDICKLBB();
        }

        internal static void SetPasswordChar(object textBox, char passwordChar)
        {
            ((TextBox)textBox).PasswordChar = passwordChar;
        }

        internal static object GetString(int id)
        {
            return GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(id);
        }

        internal static void SetPropertyValue(object property, object target, object value, object index)
        {
            ((PropertyInfo)property).SetValue(target, value, (object[])index);
        }

        internal static bool IsTrue()
        {
            return true;
        }

        internal static bool IsFalse()
        {
            return false;
        }

        internal static void SetSelectedValue(object comboBox, object value)
        {
            ((UCComboBox)comboBox).SelectedValue = (string)value;
        }

        internal static object ShowInfoTips(object form, object message)
        {
            return WELVOLIN.Controls.Forms.FrmTips.ShowTipsInfo((Form)form, (string)message);
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return (radioButton as UCRadioButton).Checked;
        }

        internal static void SetVisible(object control, bool visible)
        {
            (control as Control).Visible = visible;
        }

        internal static object GetMSSqlIP(object entity)
        {
            return (entity as ImportJsonEntity).MSSqlIP;
        }

        internal static void SetInputText(object textBox, object text)
        {
            (textBox as UCTextBoxEx).InputText = (string)text;
        }

        internal static object GetMySqlIP(object entity)
        {
            return (entity as ImportJsonEntity).MySqlIP;
        }

        internal static int GetMySqlPort(object entity)
        {
            return (entity as ImportJsonEntity).MySqlPort;
        }

        internal static object ToStringExt(object value)
        {
            return WELVOLIN.Utils.Ext.ToStringExt(value);
        }

        internal static object GetMySqlUN(object entity)
        {
            return (entity as ImportJsonEntity).MySqlUN;
        }

        internal static object GetMySqlPW(object entity)
        {
            return (entity as ImportJsonEntity).MySqlPW;
        }

        internal static object GetName(object entity)
        {
            return (entity as ImportJsonEntity).Name;
        }

        internal static object Concat(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetDescription(object dialog, object description)
        {
            (dialog as FolderBrowserDialog).Description = (string)description;
        }

        internal static void SetShowNewFolderButton(object dialog, bool show)
        {
            (dialog as FolderBrowserDialog).ShowNewFolderButton = show;
        }

        internal static DialogResult ShowCommonDialog(object dialog, object owner)
        {
            return ((CommonDialog)dialog).ShowDialog((IWin32Window)owner);
        }

        internal static object GetSelectedPath(object dialog)
        {
            return (dialog as FolderBrowserDialog).SelectedPath;
        }

        internal static object GetSqlitePath(object entity)
        {
            return (entity as ImportJsonEntity).SqlitePath;
        }

        internal static object CombinePath(object first, object second)
        {
            return Path.Combine((string)first, (string)second);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static object GetSqlitePW(object entity)
        {
            return (entity as ImportJsonEntity).SqlitePW;
        }

        internal static bool GetSqliteWal(object entity)
        {
            return (entity as ImportJsonEntity).SqliteWal;
        }

        internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
        {
            (checkBox as UCCheckBox).Checked = isChecked;
        }

        internal static object ShowWarningTips(object form, object message)
        {
            return WELVOLIN.Controls.Forms.FrmTips.ShowTipsWarning((Form)form, (string)message);
        }

        internal static void FreezeControl(object control, bool freeze)
        {
            ControlHelper.FreezeControl((Control)control, freeze);
        }

        internal static object GetColumn(object e)
        {
            return (e as DataGridViewColumnEventArgs).Column;
        }

        internal static int GetBandIndex(object band)
        {
            return (band as DataGridViewBand).Index;
        }

        internal static object GetControls(object control)
        {
            return (control as Control).Controls;
        }

        internal static object Concat(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static object FindControls(object controls, object key, bool searchAllChildren)
        {
            return ((Control.ControlCollection)controls).Find((string)key, searchAllChildren);
        }

        internal static int GetColumnWidth(object column)
        {
            return (column as DataGridViewColumn).Width;
        }

        internal static void SetWidth(object control, int width)
        {
            (control as Control).Width = width;
        }

        internal static object ToControlArray(object controls)
        {
            return ControlHelper.ToArray((Control.ControlCollection)controls);
        }

        internal static ScrollOrientation GetScrollOrientation(object e)
        {
            return (e as ScrollEventArgs).ScrollOrientation;
        }

        internal static int GetNewValue(object e)
        {
            return (e as ScrollEventArgs).NewValue;
        }

        internal static int GetOldValue(object e)
        {
            return (e as ScrollEventArgs).OldValue;
        }

        internal static void SetLocation(object control, Point location)
        {
            (control as Control).Location = location;
        }

        internal static object GetInputText(object textBox)
        {
            return (textBox as UCTextBoxEx).InputText;
        }

        internal static object GetSelectedValue(object comboBox)
        {
            return (comboBox as UCComboBox).SelectedValue;
        }

        internal static bool IsNullOrEmpty(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        internal static bool NotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static int ToInt(object value)
        {
            return WELVOLIN.Utils.Ext.ToInt(value);
        }

        internal static void SetFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        internal static void SetMultiselect(object dialog, bool multiselect)
        {
            ((OpenFileDialog)dialog).Multiselect = multiselect;
        }

        internal static object GetFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void SetEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return (checkBox as UCCheckBox).Checked;
        }

        internal static object GetNodes(object treeView)
        {
            return (treeView as TreeView).Nodes;
        }

        internal static void ClearNodes(object nodes)
        {
            ((TreeNodeCollection)nodes).Clear();
        }

        internal static void ClearControls(object controls)
        {
            ((Control.ControlCollection)controls).Clear();
        }

        internal static void SetDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        internal static object GetNode(object e)
        {
            return (e as TreeViewEventArgs).Node;
        }

        internal static object GetNodeText(object node)
        {
            return (node as TreeNode).Text;
        }

        internal static object Trim(object value)
        {
            return ((string)value).Trim();
        }

        internal static void SetFont(object comboBox, object font)
        {
            ((UCComboBox)comboBox).Font = (Font)font;
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetBoxStyle(object comboBox, ComboBoxStyle style)
        {
            ((UCComboBox)comboBox).BoxStyle = style;
        }

        internal static object GetHeaderText(object column)
        {
            return (column as DataGridViewColumn).HeaderText;
        }

        internal static void SetTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static void AddSelectedChangedHandler(object comboBox, object handler)
        {
            ((UCComboBox)comboBox).SelectedChangedEvent += (EventHandler)handler;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetChildIndex(object controls, object control, int index)
        {
            ((Control.ControlCollection)controls).SetChildIndex((Control)control, index);
        }

        internal static object GetTag(object control)
        {
            return (control as Control).Tag;
        }

        internal static object GetSourceType(object entity)
        {
            return (entity as ImportJsonEntity).SourceType;
        }

        internal static object GetSelectedNode(object treeView)
        {
            return (treeView as TreeView).SelectedNode;
        }

        internal static object ToLower(object value)
        {
            return ((string)value).ToLower();
        }

        internal static object GetTableName(object entity)
        {
            return (entity as ImportJsonEntity).TableName;
        }

        internal static object GetFieldCode(object entity)
        {
            return (entity as ImportJsonEntity).Field_Code;
        }

        internal static bool StringEquals(object first, object second, StringComparison comparison)
        {
            return ((string)first).Equals((string)second, comparison);
        }

        internal static object GetFieldName(object entity)
        {
            return (entity as ImportJsonEntity).Field_Name;
        }

        internal static object GetFieldPrice(object entity)
        {
            return (entity as ImportJsonEntity).Field_Price;
        }

        internal static object GetFieldSinglePrice(object entity)
        {
            return (entity as ImportJsonEntity).Field_SinglePrice;
        }

        internal static object GetFieldSpec(object entity)
        {
            return (entity as ImportJsonEntity).Field_Spec;
        }

        internal static object GetFieldUnit(object entity)
        {
            return (entity as ImportJsonEntity).Field_Unit;
        }

        internal static Color FromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetForeColor(object control, Color color)
        {
            (control as Control).ForeColor = color;
        }
    }
}
