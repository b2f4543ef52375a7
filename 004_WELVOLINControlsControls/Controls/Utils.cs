using System.Reflection;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>Helpers of the controls of this namespace.</summary>
    public static class Utils
    {
        /// <summary>Turns on double-buffered, user-painted drawing for a control (cuts flicker).</summary>
        public static void SetControlStyles(Control control)
        {
            MethodInfo setStyle = typeof(Control).GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic);
            setStyle.Invoke(control, new object[] { ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true });
        }
    }
}
