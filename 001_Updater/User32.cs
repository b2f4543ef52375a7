using System;
using System.Runtime.InteropServices;

namespace Updater
{
    internal static class User32
    {
        internal static class NativeMethods
        {
            [DllImport("user32.dll")]
            internal static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        }
    }
}
