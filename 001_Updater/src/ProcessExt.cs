/*
 * A progress bar control that docks a coloured panel to the left and sets its width to the
 * Value/MaxValue share of the control's width, recomputing it whenever either value or the
 * control's size changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Updater
{
    public class ProcessExt : UCControlBase
    {

        private int value;
        private int maxValue;
        private IContainer components;
        private Panel panel;

        public ProcessExt()
        {
            InitializeComponent();
        }

        public int Value
        {
            get => value;

            set
            {
                // Negative values are ignored and the previous value is kept.
                if (value < 0) return;
                this.value = value;
                SetValue();
            }
        }
        public int MaxValue
        {
            get => maxValue;
            set
            {
                if (value <= 0) return;
                maxValue = value;
                SetValue();
            }
        }
        private void SetValue()
        {
            // maxValue starts at zero, so the bar stays empty until MaxValue is set.
            if (maxValue <= 0) return;
            // With value 50, maxValue 200 and width 291, d is 0.25 and the panel becomes 72 pixels
            // wide, because the cast truncates 72.75.
            double d = (this.value * 1.0 / maxValue);
            panel.Width = (int)(this.Width * d);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panel = new Panel();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(0, 22);
            this.panel.TabIndex = 0;
            this.panel.Dock = DockStyle.Left;
            this.panel.BackColor = Color.FromArgb(23,127,203);
            // 
            // ProcessExt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.White;
            ConerRadius = 5;
            this.Controls.Add(panel);
            this.IsShowRegion = true;
            this.Name = "MProcess";
            this.Size = new System.Drawing.Size(291, 22);

            this.SizeChanged += ProcessExt_SizeChanged;
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Keeps the bar proportional when the control is resized.
        /// </summary>
        private void ProcessExt_SizeChanged(object sender, EventArgs e)
        {
            SetValue();
        }
    }
}
