/*
 * Tests of the shared forms in WELVOLIN.Controls.Forms. ShowDialog blocks the test thread while it
 * runs a modal message loop on it, so ClickWhenShown starts a Windows Forms timer beforehand. The
 * timer ticks inside that loop and clicks a button on the dialog. Other tests reach protected
 * members through small subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using Xunit;

namespace WELVOLIN.Tests
{
    public class FormsTests
    {
        // Clicks the named button of the first open form of type T once the modal loop runs.
        private static DialogResult ClickWhenShown<T>(string button, Func<DialogResult> show) where T : Form
        {
            // A Forms timer ticks on this thread's message loop, which the modal ShowDialog keeps
            // running, so the click happens while the dialog is open.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms are taken, so a form not yet shown is skipped until a later
                // tick.
                T frm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (frm == null) return;
                // Stopped before the click, so the button is pressed exactly once.
                timer.Stop();
                ((Button)frm.Controls.Find(button, true)[0]).PerformClick();
            };
            timer.Start();
            // The timer is disposed in finally even if show throws.
            try { return show(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void DialogReturnsOkAndCancelFromItsButtons()
        {
            Assert.Equal(DialogResult.OK, ClickWhenShown<FrmDialog>("btnOK", () => FrmDialog.ShowDialog(null, "确认订单已完成?", "提示", true)));
            // Each call opens a new dialog, and the timer in each call clicks a different button.
            Assert.Equal(DialogResult.Cancel, ClickWhenShown<FrmDialog>("btnCancel", () => FrmDialog.ShowDialog(null, "确认订单已完成?", "提示", true)));
        }

        private class FrmCheck : FrmWithOKCancel1
        {
            public int Entered;
            /// <summary>
            /// Counts the call, then runs the base DoEnter, which closes the form with OK.
            /// </summary>
            protected override void DoEnter() { Entered++; base.DoEnter(); }
        }

        [Fact]
        public void OkButtonRunsSubclassDoEnterAndClosesWithOk()
        {
            using (var frm = new FrmCheck())
            {
                Assert.Equal(DialogResult.OK, ClickWhenShown<FrmCheck>("btnOK", () => frm.ShowDialog()));
                Assert.Equal(1, frm.Entered);
                Assert.False(frm.Visible);
            }
        }

        private class FrmKeys : FrmBase
        {
            /// <summary>
            /// Calls the protected key handler directly and reports whether it marked the key as
            /// handled.
            /// </summary>
            public bool Key(Keys k) { var e = new KeyEventArgs(k); FrmBase_KeyDown(this, e); return e.Handled; }
        }

        [Fact]
        public void ConfiguredHotKeyReachesHotKeyDownHandler()
        {
            // 112 is the value of Keys.F1, so F1 is mapped to the hot-key string "p".
            using (var frm = new FrmKeys { HotKeys = new Dictionary<int, string> { { 112, "p" } } })
            {
                var got = new List<string>();
                // The handler's return value becomes Handled, and only "p" returns true.
                frm.HotKeyDown += s => { got.Add(s); return s == "p"; };
                Assert.True(frm.Key(Keys.F1));
                // F2 is not in HotKeys, so the handler is not called for it, and got holds only
                // the one "p".
                Assert.False(frm.Key(Keys.F2));
                Assert.Equal(new[] { "p" }, got);
            }
        }

        [Fact]
        public void LoadingRunsWorkOffTheUiThreadAndCloses()
        {
            int uiThread = Thread.CurrentThread.ManagedThreadId, workThread = uiThread;
            using (var frm = new FrmLoading())
            {
                // Records the thread the work ran on, and the sleep keeps the work running while
                // the dialog is open.
                frm.BackgroundWorkAction = () => { Thread.Sleep(100); workThread = Thread.CurrentThread.ManagedThreadId; };
                // Returns once the work has finished and the form has closed itself.
                frm.ShowDialog();
                Assert.NotEqual(uiThread, workThread);
                Assert.False(frm.Visible);
            }
        }
    }
}
