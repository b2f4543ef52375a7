using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;

namespace WELVOLIN.Controls
{
    /// <summary>
    /// Shared helpers of the UI library: painting freeze, UI-thread marshalling, background work.
    /// </summary>
    public static class ControlHelper
    {
        private static readonly HashSet<Control> frozen = new HashSet<Control>();

        /// <summary>
        /// Stops layout and painting updates of a control while it is refilled, as a redraw switch:
        /// a freeze of a frozen control changes nothing, and one unfreeze resumes and repaints.
        /// </summary>
        public static void FreezeControl(this Control control, bool isFrozen)
        {
            if (control == null)
            {
                return;
            }
            lock (frozen)
            {
                if (isFrozen)
                {
                    if (frozen.Add(control))
                    {
                        control.SuspendLayout();
                    }
                    return;
                }
                if (!frozen.Remove(control))
                {
                    return;
                }
            }
            control.ResumeLayout(true);
            control.Invalidate(true);
        }

        /// <summary>Runs the action on the control's UI thread (Invoke when called from another thread).</summary>
        public static void ThreadInvokerControl(this Control control, Action action)
        {
            if (action == null)
            {
                return;
            }
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Runs func on a worker thread. enableControl is disabled while it runs; when showSplash is
        /// set a wait window with msg appears over parent if the work takes longer than
        /// splashDelayMs. callback runs on the UI thread afterwards with null, or the exception
        /// that func threw.
        /// </summary>
        public static void ThreadRunExt(this Control parent, Action func, Action<object> callback = null, Control enableControl = null, bool showSplash = true, string msg = null, int splashDelayMs = 200)
        {
            ThreadRunExt(parent, func, callback, enableControl == null ? new Control[0] : new[] { enableControl }, showSplash, msg, splashDelayMs);
        }

        public static void ThreadRunExt(this Control parent, Action func, Action<object> callback, Control[] enableControl, bool showSplash = true, string msg = null, int splashDelayMs = 200)
        {
            // A form stands for its enabled controls: Mono ignores Close on a disabled form, and func may close it.
            Control[] controls = (enableControl ?? new Control[0]).Where(c => c != null)
                .SelectMany(c => c is Form ? c.Controls.Cast<Control>().Where(x => x.Enabled) : new[] { c }).ToArray();
            Form owner = parent?.FindForm();
            FrmLoading frmWait = null;
            System.Windows.Forms.Timer splashTimer = null;
            bool done = false;
            foreach (Control c in controls)
            {
                c.Enabled = false;
            }
            if (showSplash && owner != null && owner.IsHandleCreated)
            {
                splashTimer = new System.Windows.Forms.Timer { Interval = Math.Max(1, splashDelayMs) };
                splashTimer.Tick += (s, e) =>
                {
                    splashTimer.Stop();
                    if (!done && !owner.IsDisposed)
                    {
                        frmWait = new FrmLoading { Msg = msg };
                        frmWait.Show(owner);
                    }
                };
                splashTimer.Start();
            }
            Thread thread = new Thread(() =>
            {
                Exception error = null;
                try
                {
                    func?.Invoke();
                }
                catch (Exception ex)
                {
                    error = ex;
                    Trace.WriteLine(ex);
                }
                Action finish = () =>
                {
                    done = true;
                    splashTimer?.Dispose();
                    if (frmWait != null && !frmWait.IsDisposed)
                    {
                        frmWait.Close();
                    }
                    foreach (Control c in controls)
                    {
                        if (!c.IsDisposed)
                        {
                            c.Enabled = true;
                        }
                    }
                    callback?.Invoke(error);
                };
                Control ui = (Control)owner ?? parent;
                if (ui != null && ui.IsHandleCreated && !ui.IsDisposed)
                {
                    ui.BeginInvoke(finish);
                }
                else
                {
                    finish();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Cuts text so that it fits maxWidth when drawn with the font, ending it with "...".</summary>
        public static string GetSubString(string text, int maxWidth, Graphics g, Font font)
        {
            if (string.IsNullOrEmpty(text) || g.MeasureString(text, font).Width <= maxWidth)
            {
                return text;
            }
            for (int len = text.Length - 1; len > 0; len--)
            {
                string s = text.Substring(0, len) + "...";
                if (g.MeasureString(s, font).Width <= maxWidth)
                {
                    return s;
                }
            }
            return "...";
        }

        /// <summary>Brings the form that owns the window handle to the front and activates it.</summary>
        public static void SetForegroundWindow(IntPtr hWnd)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null || form.IsDisposed)
            {
                return;
            }
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.BringToFront();
            form.Activate();
        }
    }
}
