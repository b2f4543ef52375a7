using System;
using System.Windows.Forms;
using WELVOLIN.Controls;
using Xunit;

namespace WELVOLIN.Tests
{
    /// <summary>
    /// FrmPay's payment under Mono: ThreadRunExt runs the save with the form given as the control to
    /// disable, and the work closes the form through Invoke. Mono ignores Close on a disabled form.
    /// </summary>
    public class MonoInvokeTests
    {
        [Fact]
        public void WorkOfThreadRunExtClosesItsDialog()
        {
            bool timedOut = false;
            using (Form form = new Form { ShowInTaskbar = false })
            {
                Timer guard = new Timer { Interval = 3000 };
                guard.Tick += (s, e) => { guard.Stop(); timedOut = true; form.Dispose(); };
                form.Shown += (s, e) =>
                {
                    guard.Start();
                    form.ThreadRunExt(() => form.Invoke(new Action(form.Close)), null, form, false);
                };
                form.ShowDialog();
                guard.Dispose();
            }
            Assert.False(timedOut);
        }
    }
}
