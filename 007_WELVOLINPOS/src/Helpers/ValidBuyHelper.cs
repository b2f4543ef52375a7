// The purchase check (ValidBuyHelper) stays in force: nothing proves a purchase here, so the program runs as
// not bought and shows the watermark. MouseHook below is a stand-in for a Windows global mouse hook.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 购买校验：本程序没有购买凭证，按未购买运行，每个窗体右下角显示水印。
    /// </summary>
    public static class ValidBuyHelper
    {
        public const string WaterMarkText = "未购买版本";

        /// <summary>是否已购买：没有任何凭证能让它为 true</summary>
        public static bool IsBuy
        {
            get { return false; }
        }

        /// <summary>
        /// 启用水印：之后打开的每个窗体都加上水印
        /// </summary>
        public static void InitWaterMark()
        {
            Application.Idle -= Application_Idle;
            Application.Idle += Application_Idle;
        }

        private static void Application_Idle(object sender, EventArgs e)
        {
            if (IsBuy)
                return;
            // A copy: a form may open while the watermark is added (Mono runs Idle inside ShowDialog).
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.Controls.ContainsKey(WaterMarkText))
                {
                    // A watermark the pointer left shows again (see MouseEnter below).
                    Control shown = form.Controls[WaterMarkText];
                    if (!shown.Visible && !shown.Bounds.Contains(form.PointToClient(Cursor.Position)))
                        shown.Visible = true;
                    continue;
                }
                Label label = new Label();
                label.Name = WaterMarkText;
                label.Text = WaterMarkText;
                label.AutoSize = true;
                label.ForeColor = Color.Gray;
                label.BackColor = Color.Transparent;
                label.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold);
                label.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
                // It steps aside while the pointer is over it, so the button under it can be clicked.
                label.MouseEnter += (s, ev) => ((Control)s).Visible = false;
                form.Controls.Add(label);
                label.Location = new Point(form.ClientSize.Width - label.PreferredWidth - 10, form.ClientSize.Height - label.PreferredHeight - 10);
                label.BringToFront();
            }
        }
    }

    /// <summary>
    /// 全局鼠标钩子：Windows 的系统钩子，这里没有（替身：开始、停止都不做事）。
    /// </summary>
    public static class MouseHook
    {
        public static void Start()
        {
        }

        public static void Stop()
        {
        }
    }
}
