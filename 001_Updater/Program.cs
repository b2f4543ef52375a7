using System;
using System.Linq;
using System.Windows.Forms;

namespace Updater
{
    static class Program
    {
        /// <summary>
        /// Started by the POS (Process.Start(Upgrade, DontShowWindow) and WaitForExit) before it opens its database.
        /// FrmUpdate downloads the newer files and puts them in place, then closes itself.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmUpdate frm = new FrmUpdate();
            if (args.Contains("DontShowWindow"))
            {
                frm.ShowInTaskbar = false;
                frm.Opacity = 0;
            }
            Application.Run(frm);
        }
    }
}
