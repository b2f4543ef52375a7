/*
 * Suspends and resumes painting of a WinForms control with a native message, counting nested
 * freezes so painting resumes only at the matching outermost unfreeze, then redraws the control.
 */
using System;
using System.Windows.Forms;

namespace Updater
{
    public class AvoidControlFlicker
    {
        /// <summary>
        /// Outstanding freezes; zero means painting is active.
        /// </summary>
        private int nestLevel;

        public void FreezePainting(Control toFreezeControl, bool isToFreeze)
        {
            if (toFreezeControl == null)
            {
                throw new ArgumentNullException(nameof(toFreezeControl));
            }

            if (isToFreeze && toFreezeControl.IsHandleCreated && toFreezeControl.Visible)
            {
                int previous = this.nestLevel;
                this.nestLevel = previous + 1;
                // Only the first freeze sends the message: two freezes raise the count to 2 but
                // send once.
                if (previous == 0)
                {
                    User32.NativeMethods.SendMessage(toFreezeControl.Handle, 11, 0, 0);
                }
            }

            if (isToFreeze)
            {
                return;
            }

            // An unfreeze without an outstanding freeze does nothing, so the count never goes
            // negative.
            if (this.nestLevel == 0)
            {
                return;
            }

            int num;
            this.nestLevel = num = this.nestLevel - 1;
            if (num != 0)
            {
                return;
            }

            User32.NativeMethods.SendMessage(toFreezeControl.Handle, 11, 1, 0);
            // Passing true also invalidates child controls.
            toFreezeControl.Invalidate(true);
        }
    }
}
