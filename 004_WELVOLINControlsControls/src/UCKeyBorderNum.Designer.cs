using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace WELVOLIN.Controls.Controls
{
    public partial class UCKeyBorderNum : UserControl {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse() {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object a, object b) {
            return Delegate.Combine((Delegate)a, (Delegate)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object a, object b) {
            return Delegate.Remove((Delegate)a, (Delegate)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.KECDEBPOAOGCGLBKJPHJJMOLFDPBDBOPBKGL();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeEventHandler(object a, object b, object c) {
            ((EventHandler)a)((object)b, (EventArgs)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTag(object a) {
            return ((Control)a).Tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendKeysText(object a) {
            SendKeys.Send((string)a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int a) {
            return GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a) {
            ((IDisposable)a).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object a, bool b) {
            ((UCKeyBorderNum)a).Dispose((bool)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object a) {
            ((Control)a).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a) {
            ((Control)a).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCount(object a, int b) {
            ((TableLayoutPanel)a).ColumnCount = (int)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnStyles(object a) {
            return ((TableLayoutPanel)a).ColumnStyles;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddColumnStyle(object a, object b) {
            return ((TableLayoutColumnStyleCollection)a).Add((ColumnStyle)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelControls(object a) {
            return ((TableLayoutPanel)a).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToCell(object a, object b, int c, int e) {
            ((TableLayoutControlCollection)a).Add((Control)b, (int)c, (int)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object a, DockStyle b) {
            ((Control)a).Dock = (DockStyle)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int a, int b, int c) {
            return Color.FromArgb((int)a, (int)b, (int)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object a, Color b) {
            ((Control)a).ForeColor = (Color)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, Point b) {
            ((Control)a).Location = (Point)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object a, Padding b) {
            ((Control)a).Margin = (Padding)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object a, object b) {
            ((Control)a).Name = (string)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowCount(object a, int b) {
            ((TableLayoutPanel)a).RowCount = (int)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowStyles(object a) {
            return ((TableLayoutPanel)a).RowStyles;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddRowStyle(object a, object b) {
            return ((TableLayoutRowStyleCollection)a).Add((RowStyle)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object a, Size b) {
            ((Control)a).Size = (Size)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b) {
            ((Control)a).TabIndex = (int)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a) {
            return ((Control)a).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b) {
            ((Control.ControlCollection)a).Add((Control)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object a, object b) {
            ((Control)a).Font = (Font)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object a, object b) {
            ((Control)a).Tag = (object)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object a, object b) {
            ((Control)a).Text = (string)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlign(object a, ContentAlignment b) {
            ((Label)a).TextAlign = (ContentAlignment)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDownHandler(object a, object b) {
            ((Control)a).MouseDown += (MouseEventHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, Color b) {
            ((Control)a).BackColor = (Color)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object a, bool b) {
            ((Control)a).TabStop = (bool)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowSpan(object a, object b, int c) {
            ((TableLayoutPanel)a).SetRowSpan((Control)b, (int)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhite() {
            return Color.White;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKeyImage() {
            return Properties.Resources.HFCFHIKKMDNFFCPJIALCMHIDEGEEPNAGJALC();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImage(object a, object b) {
            ((Label)a).Image = (Image)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b) {
            ((ContainerControl)a).AutoScaleMode = (AutoScaleMode)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwnControls(object a) {
            return ((Control)a).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOwnName(object a, object b) {
            ((Control)a).Name = (string)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOwnSize(object a, Size b) {
            ((Control)a).Size = (Size)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeChildLayout(object a, bool b) {
            ((Control)a).ResumeLayout((bool)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeOwnLayout(object a, bool b) {
            ((Control)a).ResumeLayout((bool)b);
        }
    }
}
