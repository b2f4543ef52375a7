/*
 * Shows a list of hotkeys as rows of labels. The constructor keeps the caller's list, and on Load
 * each entry becomes a 275×30 panel added to the designer's flow panel. Each row has a
 * right-docked key label, whose font shrinks from 12 until the text fits, and a left-docked action
 * label, which is widened when its text is wider than 130 pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Models;
using WELVOLIN.Controls.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmHotKeyHelper : FrmWithTitle
    {
        /// <summary>
        /// Kept by reference and read only on Load, so changes the caller makes to the list before
        /// then still appear.
        /// </summary>
        List<WELVOLIN_HotKey> lstHotKeys;

        public FrmHotKeyHelper(List<WELVOLIN_HotKey> lstKeys)
        {
            lstHotKeys = lstKeys;
            InitializeComponent();
            // Common.ShowHotkeyHelper places the helper inside another control (Parent = c).
            this.TopLevel = false;
        }

        void FrmHotKeyHelper_Load(object sender, EventArgs e)
        {
            CreatePanel();
        }

        private void CreatePanel()
        {

            // An empty list leaves the flow panel blank.
            for (int i = 0; i < lstHotKeys.Count; i++)
            {
                WELVOLIN_HotKey o = lstHotKeys[i];
                Panel panel = new Panel();
                panel.Padding = new Padding(30, 0, 0, 0);
                panel.Size = new Size(275, 30);
                Label key = new Label();
                key.AutoSize = false;
                key.Size = new Size(105, 30);
                key.Text = o.KeyValue;
                key.Dock = DockStyle.Right;
                key.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                //设置合适的字体大小
                Graphics g = key.CreateGraphics();
                // Keeps the first size from 12 down to 1 where the text is narrower than 105 or
                // less than half the 30-pixel height; if none passes, the default font stays.
                for (int fontSize = 12; fontSize > 0; fontSize--)
                {
                    SizeF size = g.MeasureString(o.KeyValue, new Font("Microsoft YaHei", fontSize));
                    if (size.Width < key.Width || size.Height * 2 < key.Height)
                    {
                        key.Font = new Font("Microsoft YaHei", fontSize);
                        break;
                    }
                }
                panel.Controls.Add(key);

                Label label = new Label();
                label.AutoSize = false;
                label.Size = new Size(130, 30);
                label.Text = o.ActionName + "：";
                label.Dock = DockStyle.Left;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                label.Font = new Font("Microsoft YaHei", 12f);

                //Label宽度适应内容
                SizeF fontSizes = label.CreateGraphics().MeasureString(o.ActionName, label.Font);

                if (fontSizes.Width > 130)
                {
                    // Measures the name without the appended colon and adds 10 pixels; a measured
                    // width of 150.4 gives 160.
                    label.Width = (int)fontSizes.Width + 10;
                }

                panel.Controls.Add(label);
                FlowLayoutPanel1.Controls.Add(panel);
            }
        }
    }
}
