using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Models;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// The "快捷键" page of FrmSystemSetting (no copy in the first commit): the program's hot keys
    /// (WELVOLIN_HotKey, as Common.HotKeySetting holds them), each form's action and its key, read-only.
    /// </summary>
    public class UCHotKey : UserControl
    {
        public UCHotKey()
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grid.Columns.Add("Form", "窗体");
            grid.Columns.Add("Action", "操作");
            grid.Columns.Add("Key", "按键");
            if (Helpers.Common.HotKeySetting == null)
            {
                Helpers.Common.InitHotKey();
            }
            foreach (var hk in (Helpers.Common.HotKeySetting ?? new List<WELVOLIN_HotKey>()).OrderBy(h => h.FrmName).ThenBy(h => h.Sort))
            {
                grid.Rows.Add(hk.FrmName, hk.ActionName, KeyName(hk.KeyValue));
            }
            Controls.Add(grid);
        }

        /// <summary>
        /// The key's name (F1, PageUp …) for the text FrmBase reports it as (Common.HotKeys); a text
        /// that several keys give ("-", ".") or a punctuation key's ("=") is shown as it is.
        /// </summary>
        private static string KeyName(string keyValue)
        {
            var codes = (Helpers.Common.HotKeys ?? new Dictionary<int, string>()).Where(k => k.Value == keyValue).Select(k => k.Key).ToList();
            return codes.Count == 1 && codes[0] < 186 ? new KeysConverter().ConvertToString((Keys)codes[0]) : keyValue;
        }
    }

    /// <summary>
    /// The "关于" page of FrmSystemSetting (no copy in the first commit): product name and version.
    /// </summary>
    public class UCAbout : UserControl
    {
        public UCAbout()
        {
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 60, Font = new System.Drawing.Font("微软雅黑", 15f), Text = Application.ProductName + "  " + Application.ProductVersion });
        }
    }
}
