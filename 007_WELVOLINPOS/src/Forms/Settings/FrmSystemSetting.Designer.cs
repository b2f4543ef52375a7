using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
	using Common = WELVOLIN.POS.Helpers.Common;

	public class FrmSystemSetting : FrmTemp1
	{
		private Control currentControl;

		private Dictionary<Type, Control> controlCache = new Dictionary<Type, Control>();

		private IContainer components = null;

		private UCSplitLine_V sui_panel2;

		private Panel pnlIntput;

		private Label label1;

		private Label label2;

		private Panel container_panel;

		private UCSplitLine_V panel6;

		private Panel panel5;

		private UCListExt listExt1;

		private UCSplitLine_V split_panel;

		private Label label11;

		public FrmSystemSetting()
		{
			this.InitializeComponent();
		}

		private void FrmSystemSetting_Load(object sender, EventArgs e)
		{
			try
			{
				Common.StopAutoWightResult();
			}
			catch
			{
			}
			List<ListEntity> list = new List<ListEntity>();
			list.Add(new ListEntity
			{
				ID = "3,15",
				Title = "操作设置",
				ShowMoreBtn = false
			});
			list.Add(new ListEntity
			{
				ID = "3,21",
				Title = "小票打印机",
				ShowMoreBtn = false
			});
			list.Add(new ListEntity
			{
				ID = "3,27",
				Title = "标签打印机",
				ShowMoreBtn = false
			});
			list.Add(new ListEntity
			{
				ID = "3,33",
				Title = "外设设置",
				ShowMoreBtn = false
			});
			list.Add(new ListEntity
			{
				ID = "0,3",
				Title = "快捷键",
				ShowMoreBtn = false
			});
			list.Add(new ListEntity
			{
				ID = "0,15",
				Title = "关于",
				ShowMoreBtn = false
			});
			this.listExt1.SetList(list);
		}

		private void listExt1_ItemClick(UCListItemExt li)
		{
			ListEntity listEntity = (ListEntity)li.DataSource;
			this.label2.Text = listEntity.Title;
			switch (listEntity.ID)
			{
			case "3,15":
				this.currentControl = new UCOperation();
				break;
			case "3,21":
				this.currentControl = new UCCashPrinter();
				break;
			case "3,27":
				this.currentControl = new UCLabelPrinter();
				break;
			case "3,33":
				this.currentControl = new UCPeripheral();
				break;
			case "0,3":
				this.currentControl = new UCHotKey();
				break;
			case "0,9":
				this.currentControl = new UCAccountNum();
				break;
			case "0,15":
				this.currentControl = new UCAbout();
				break;
			}
			if (this.currentControl != null)
			{
				this.ShowControl(this.currentControl);
			}
		}

		private void ShowControl(Control c)
		{
			Type type = c.GetType();
			Control control = null;
			if (this.controlCache.ContainsKey(type))
			{
				control = this.controlCache[type];
				control.BringToFront();
			}
			else
			{
				c.Dock = DockStyle.Fill;
				c.Size = new Size(this.container_panel.Size.Width - 20, this.container_panel.Height - 20);
				this.container_panel.Controls.Add(c);
				c.BringToFront();
				this.controlCache[type] = c;
				control = c;
			}
			this.ActiveControl = control;
		}

		private void FrmSystemSetting_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				this.ActiveControl = this.label2;
				Common.StartAutoWightResult();
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmSystemSetting));
			this.sui_panel2 = new UCSplitLine_V();
			this.pnlIntput = new Panel();
			this.label2 = new Label();
			this.label1 = new Label();
			this.panel5 = new Panel();
			this.label11 = new Label();
			this.listExt1 = new UCListExt();
			this.split_panel = new UCSplitLine_V();
			this.panel6 = new UCSplitLine_V();
			this.container_panel = new Panel();
			this.pnlIntput.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			this.sui_panel2.BackColor = Color.FromArgb(238, 238, 238);
			this.sui_panel2.Dock = DockStyle.Left;
			this.sui_panel2.Location = new Point(1, 61);
			this.sui_panel2.MaximumSize = new Size(1, 0);
			this.sui_panel2.Name = "sui_panel2";
			this.sui_panel2.Size = new Size(1, 416);
			this.sui_panel2.TabIndex = 1;
			this.sui_panel2.TabStop = false;
			this.pnlIntput.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlIntput.Controls.Add(this.label2);
			this.pnlIntput.Location = new Point(200, 0);
			this.pnlIntput.Name = "sui_panel3";
			this.pnlIntput.Size = new Size(412, 60);
			this.pnlIntput.TabIndex = 2;
			this.label2.BackColor = Color.FromArgb(247, 247, 247);
			this.label2.Dock = DockStyle.Fill;
			this.label2.Font = new Font("微软雅黑", 17f);
			this.label2.ForeColor = Color.FromArgb(73, 119, 232);
			this.label2.Location = new Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Padding = new Padding(75, 0, 0, 0);
			this.label2.Size = new Size(412, 60);
			this.label2.TabIndex = 2;
			this.label2.Text = "软件关于";
			this.label2.TextAlign = ContentAlignment.MiddleCenter;
			this.label1.Dock = DockStyle.Fill;
			this.label1.Font = new Font("微软雅黑", 17f);
			this.label1.Location = new Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(494, 60);
			this.label1.TabIndex = 0;
			this.label1.Text = "软件关于";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			this.panel5.BackColor = Color.White;
			this.panel5.Controls.Add(this.label11);
			this.panel5.Controls.Add(this.listExt1);
			this.panel5.Controls.Add(this.split_panel);
			this.panel5.Dock = DockStyle.Left;
			this.panel5.Location = new Point(2, 61);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(150, 416);
			this.panel5.TabIndex = 0;
			this.label11.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label11.AutoSize = true;
			this.label11.Font = new Font("微软雅黑", 12f);
			this.label11.ForeColor = Color.FromArgb(255, 77, 59);
			this.label11.Location = new Point(6, 390);
			this.label11.Name = "label11";
			this.label11.Size = new Size(129, 21);
			this.label11.TabIndex = 2;
			this.label11.Text = "label11";
			this.listExt1.AutoScroll = true;
			this.listExt1.AutoSelectFirst = true;
			this.listExt1.Dock = DockStyle.Fill;
			this.listExt1.ItemBackColor = Color.White;
			this.listExt1.ItemForeColor = Color.Black;
			this.listExt1.ItemForeColor2 = Color.FromArgb(73, 119, 232);
			this.listExt1.ItemHeight = 50;
			this.listExt1.ItemSelectedBackColor = Color.FromArgb(73, 119, 232);
			this.listExt1.ItemSelectedForeColor = Color.White;
			this.listExt1.ItemSelectedForeColor2 = Color.White;
			this.listExt1.Location = new Point(0, 0);
			this.listExt1.Margin = new Padding(3, 4, 3, 4);
			this.listExt1.Name = "listExt1";
			this.listExt1.SelectedCanClick = false;
			this.listExt1.Size = new Size(149, 416);
			this.listExt1.TabIndex = 0;
			this.listExt1.Title2Font = new Font("微软雅黑", 14f);
			this.listExt1.TitleFont = new Font("微软雅黑", 15f);
			this.listExt1.ItemClick += new UCListExt.ItemClickEvent(this.listExt1_ItemClick);
			this.split_panel.BackColor = Color.FromArgb(238, 238, 238);
			this.split_panel.Dock = DockStyle.Right;
			this.split_panel.Location = new Point(149, 0);
			this.split_panel.Name = "split_panel";
			this.split_panel.Size = new Size(1, 416);
			this.split_panel.TabIndex = 1;
			this.split_panel.TabStop = false;
			this.panel6.BackColor = Color.FromArgb(238, 238, 238);
			this.panel6.Dock = DockStyle.Left;
			this.panel6.Location = new Point(0, 61);
			this.panel6.MaximumSize = new Size(1, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new Size(1, 416);
			this.panel6.TabIndex = 1;
			this.panel6.TabStop = false;
			this.container_panel.BackColor = Color.White;
			this.container_panel.Dock = DockStyle.Fill;
			this.container_panel.Location = new Point(152, 61);
			this.container_panel.Name = "container_panel";
			this.container_panel.Padding = new Padding(10);
			this.container_panel.Size = new Size(527, 416);
			this.container_panel.TabIndex = 2;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(679, 477);
			this.Controls.Add(this.pnlIntput);
			this.Controls.Add(this.container_panel);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.sui_panel2);
			this.Controls.Add(this.panel6);
			this.FrmTitle = "系统设置";
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.Name = "FrmSystemSetting";
			this.Text = "FrmSystemSetting";
			this.FormClosing += new FormClosingEventHandler(this.FrmSystemSetting_FormClosing);
			this.Load += new EventHandler(this.FrmSystemSetting_Load);
			this.Controls.SetChildIndex(this.panel6, 0);
			this.Controls.SetChildIndex(this.sui_panel2, 0);
			this.Controls.SetChildIndex(this.panel5, 0);
			this.Controls.SetChildIndex(this.container_panel, 0);
			this.Controls.SetChildIndex(this.pnlIntput, 0);
			this.pnlIntput.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
