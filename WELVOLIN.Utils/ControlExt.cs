/*
 * Extension helpers for WinForms controls: run an action on a control's UI thread, switch a grid's
 * non-public double-buffering flag through reflection, and make a grid rebind to the data source
 * it already has.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// 界面控件扩展
    /// </summary>
    public static class ControlExt
    {
        /// <summary>
        /// 在界面线程执行 action（已在界面线程或句柄未创建时直接执行）
        /// </summary>
        public static void InvokeUI(this Control control, Action action)
        {
            if (control.IsDisposed) return;
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// 开关表格的双缓冲
        /// </summary>
        public static void DoubleBuffered(this DataGridView grid, bool setting)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(grid, setting, null);
        }

        /// <summary>
        /// 数据源内容改变后重新绑定，使表格显示最新数据
        /// </summary>
        public static void RefreshDataSource(this DataGridView grid)
        {
            object source = grid.DataSource;
            // Clearing to null first makes the grid drop its bindings, so the reassignment
            // rebuilds the rows; assigning the same object again without this step would not show
            // changes made inside the source.
            grid.DataSource = null;
            grid.DataSource = source;
        }
    }
}
