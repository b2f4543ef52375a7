/*
 * Shows a busy animation by cycling a docked label's image through 25 resource bitmaps. The
 * constructor caches the frames under keys 1 to 25, and a 20 ms timer swaps them in, running only
 * while the control is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Controls.Properties;

namespace WELVOLIN.Controls.Controls
{
	public class ProgressBarExt : UserControl
	{
		private int iIndex;

		private Dictionary<int, Bitmap> ibitmaps;

		private IContainer components = null;

		private Timer timer1;

		private Label progressBarLbl;

		public ProgressBarExt()
		{
			iIndex = 1;
			ibitmaps = new Dictionary<int, Bitmap>();
			InitializeComponent();
			for (int i = 1; i <= 25; i++)
			{
				Bitmap value = (Bitmap)Resources.ResourceManager.GetObject("erzha" + i, Resources.Culture);
				ibitmaps[i] = value;
			}
		}

		private void ProgressBarExt_VisibleChanged(object sender, EventArgs e)
		{
			// Ties the animation to visibility, so a hidden control does no timer work.
			timer1.Enabled = Visible;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				iIndex++;
				// Wraps after frame 25 back to frame 1, keeping the index within the cached keys.
				if (iIndex > 25)
				{
					iIndex = 1;
				}
				progressBarLbl.Image = ibitmaps[iIndex];
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			timer1 = new System.Windows.Forms.Timer(components);
			progressBarLbl = new System.Windows.Forms.Label();
			SuspendLayout();
			timer1.Interval = 20;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			progressBarLbl.Dock = System.Windows.Forms.DockStyle.Fill;
			progressBarLbl.Image = WELVOLIN.Controls.Properties.Resources.erzha24;
			progressBarLbl.Location = new System.Drawing.Point(0, 0);
			progressBarLbl.Name = "progressBarLbl";
			progressBarLbl.Size = new System.Drawing.Size(106, 46);
			progressBarLbl.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(progressBarLbl);
			base.Name = "ProgressBarExt";
			base.Size = new System.Drawing.Size(106, 46);
			base.VisibleChanged += new System.EventHandler(ProgressBarExt_VisibleChanged);
			ResumeLayout(false);
		}
	}
}
