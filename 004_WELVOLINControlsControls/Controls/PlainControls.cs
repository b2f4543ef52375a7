using System.ComponentModel;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>A label of the library's style (the peripheral settings layout).</summary>
    public class UCLabel : Label
    {
    }

    /// <summary>A label of the customer display.</summary>
    public class StyleLabel : Label
    {
    }

    /// <summary>A panel of the library's style.</summary>
    public class UCPanel : Panel
    {
    }

    /// <summary>A button of the library's style.</summary>
    public class UCButton : Button
    {
    }

    /// <summary>A grid of the library's style.</summary>
    public class UCDataGridView : DataGridView
    {
    }

    /// <summary>A split line, horizontal or vertical by Type.</summary>
    public class UCLine : UserControl
    {
        public enum LineType
        {
            HORIZONTAL,
            VERTICAL
        }

        private LineType type = LineType.HORIZONTAL;

        public UCLine()
        {
            BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            Size = new System.Drawing.Size(100, 1);
            TabStop = false;
        }

        [Category("自定义"), Description("方向")]
        public LineType Type
        {
            get { return type; }
            set
            {
                type = value;
                if (value == LineType.HORIZONTAL) Height = 1; else Width = 1;
            }
        }
    }
}
