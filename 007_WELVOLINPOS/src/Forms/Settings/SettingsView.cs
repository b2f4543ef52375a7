using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// The pieces the written settings views (receipt printer, peripherals, label printer) are laid out with.
    /// </summary>
    internal static class SettingsView
    {
        /// <summary>Combo items whose key and text are the value itself.</summary>
        internal static List<KeyValuePair<string, string>> Pairs(params string[] values)
        {
            var lst = new List<KeyValuePair<string, string>>();
            foreach (var v in values) lst.Add(new KeyValuePair<string, string>(v, v));
            return lst;
        }

        /// <summary>The items plus the saved values they lack (a saved port or printer may not be listed here).</summary>
        internal static List<KeyValuePair<string, string>> With(List<KeyValuePair<string, string>> items, params string[] saved)
        {
            var lst = new List<KeyValuePair<string, string>>(items);
            foreach (var v in saved)
            {
                if (!string.IsNullOrEmpty(v) && !lst.Exists(p => p.Key == v)) lst.Add(new KeyValuePair<string, string>(v, v));
            }
            return lst;
        }

        /// <summary>A framed group of the given width with a bold caption on its first line.</summary>
        internal static FlowLayoutPanel Group(Control parent, string title, int width)
        {
            var flow = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MinimumSize = new Size(width, 0), MaximumSize = new Size(width, 0), BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(3, 3, 3, 8) };
            var caption = new Label { Text = title, AutoSize = true, Font = new Font("微软雅黑", 10F, FontStyle.Bold) };
            flow.Controls.Add(caption);
            flow.SetFlowBreak(caption, true);
            parent.Controls.Add(flow);
            return flow;
        }

        /// <summary>A caption label, then the box.</summary>
        internal static T Labelled<T>(Control parent, string label, T box) where T : Control
        {
            parent.Controls.Add(new Label { Text = label, AutoSize = true, Margin = new Padding(3, 10, 3, 3) });
            return Add(parent, box);
        }

        internal static T Add<T>(Control parent, T control) where T : Control
        {
            parent.Controls.Add(control);
            return control;
        }
    }
}
