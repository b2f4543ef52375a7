using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// The "快捷键" page of FrmSystemSetting (no copy in the first commit): the key table that
    /// Common.HotKeys holds, shown read-only.
    /// </summary>
    public class UCHotKey : UserControl
    {
        public UCHotKey()
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grid.Columns.Add("Code", "键值");
            grid.Columns.Add("Text", "按键");
            if (Helpers.Common.HotKeys != null)
            {
                foreach (var kv in Helpers.Common.HotKeys.OrderBy(k => k.Key))
                {
                    grid.Rows.Add(kv.Key, kv.Value);
                }
            }
            Controls.Add(grid);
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
