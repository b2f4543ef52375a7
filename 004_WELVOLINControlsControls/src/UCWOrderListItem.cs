/*
 * A list row that shows one order. SetSource copies an order entity into labels, switches between
 * the pickup panel and the address line, and rebuilds a strip of product thumbnails. Mouse presses
 * on the row, on most child controls and on each thumbnail all raise ItemClick with the row as
 * sender, and SetSelect recolors the row. When the row is hidden, the designer thumbnail's image
 * is released, and it is restored when the row is shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

namespace WELVOLIN.Controls.Controls
{
    public class UCWOrderListItem : UserControl
    {
        public event EventHandler ItemClick;

        public WOrderEntity Source { get; private set; }

        public UCWOrderListItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dropping WM_ERASEBKGND skips the separate background clear, so the double-buffered row
        /// repaints without flashing blank first.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0014)//WM_ERASEBKGND
                return;
            base.WndProc(ref m);
        }

        /// <summary>
        /// Expects a non-null entity, and the label Tags must hold format strings such as "{0}
        /// {1}"; a null Tag throws.
        /// </summary>
        public void SetSource(WOrderEntity entity)
        {
            PictureBox pic;
            string tmpFile;
            string[] param;
            PictureBox[] oldPics;

            // The finally block always unfreezes the control, even when a lookup below throws
            // partway through.
            try
            {
                //防止更新界面
                ControlHelper.FreezeControl(this, true);

                //保存数据
                Source = entity;
                // Tag also holds the entity, so code that has only a Control reference can reach
                // the order.
                Tag = entity;

                //编号
                lblID.Text = string.Format("编号：{0}", entity.OrderTime);
                //顾客
                lblName.Text = string.Format(lblName.Tag.ToString(), entity.Name, entity.Phone);
                //地址
                lblAddress.Text = entity.Address;
                //自提
                pnlTitle.Visible = entity.IsZiTi;
                // Pickup orders show the pickup-number panel in place of the address line.
                if (entity.IsZiTi)
                {
                    pnlFanKui.Visible = true;
                    lblAddress.Visible = false;
                }
                else
                {
                    pnlFanKui.Visible = false;
                    lblAddress.Visible = true;
                }
                //插架状态
                lblState.Visible = !string.IsNullOrEmpty(entity.ChaJiaState);
                //取单号
                lblPickUpNo.Visible = false;
                lblPickupTime.Visible = false;
                // A pickup number controls both labels; the time label also needs pickupTime to
                // have a value, and otherwise its text is cleared.
                if (string.IsNullOrEmpty(entity.pickupNo) == false)
                {
                    if (entity.pickupTime != null)
                        lblPickupTime.Visible = true;
                    lblPickUpNo.Visible = true;
                    lblPickUpNo.Text = string.Format("取单号：{0}", entity.pickupNo);
                    lblPickupTime.Text = entity.pickupTime != null ? entity.pickupTime.Value.ToString("MM月dd日 HH:mm:ss") : "";
                }

                //商品
                oldPics = new PictureBox[pnlGoods.Controls.Count];
                // The children are copied out first, because disposing a child removes it from the
                // live collection being walked. The foreach cast requires every child of pnlGoods
                // to be a PictureBox.
                pnlGoods.Controls.CopyTo(oldPics, 0);
                foreach (PictureBox item in oldPics)
                {
                    if (item.Image != null)
                        item.Image.Dispose();
                    item.Dispose();
                }
                pnlGoods.Controls.Clear();
                if (entity.Goods != null)
                    foreach (WOrderGoodsEntity goods in entity.Goods)
                    {
                        pic = new PictureBox();
                        pic.Dock = DockStyle.Left;
                        pic.Padding = new Padding(5, 0, 0, 0);
                        if (string.IsNullOrEmpty(goods.Image) == false)
                        {
                            // The path is built from the base directory plus the goods ID and
                            // image file name. For example, with ID "12" and image ".../a.jpg" it
                            // becomes BaseDirectory + "\..\file\productimg\12_a.jpg".
                            param = new string[5];
                            param[0] = AppDomain.CurrentDomain.BaseDirectory;
                            param[1] = @"\..\file\productimg\";
                            param[2] = goods.ID;
                            param[3] = "_";
                            param[4] = Path.GetFileName(goods.Image);
                            tmpFile = string.Concat(param);
                            if (File.Exists(tmpFile))
                            {
                                // A Bitmap opened from a file keeps that file locked until the
                                // image is disposed, which happens on the next SetSource.
                                pic.Image = new Bitmap(tmpFile);
                            }
                            else
                            {
                                // Only values starting with "http" are fetched asynchronously;
                                // anything else gets the placeholder resource. Goods with an empty
                                // Image get a box with no picture.
                                if (Regex.IsMatch(goods.Image.Trim(), @"^http"))
                                {
                                    pic.LoadAsync(goods.Image);
                                }
                                else
                                {
                                    pic.Image = Properties.Resources.Image;
                                }
                            }
                        }
                        pic.SizeMode = PictureBoxSizeMode.StretchImage;
                        pic.Size = new Size(69, 77);
                        // Thumbnails forward presses too, so clicking a product selects the whole
                        // row.
                        pic.MouseDown += new MouseEventHandler(Select_MouseDown);
                        pnlGoods.Controls.Add(pic);
                    }

                //总件数
                lblCounts.Text = string.Format(lblCounts.Tag.ToString(), entity.Count.ToString("0"));
                //实付金额
                lblPayMoney.Text = string.Format(lblPayMoney.Tag.ToString(), (entity.Money + entity.Freight).ToString("0.00"));
                //快递费
                lblHuoJia.Text = string.Format(lblHuoJia.Tag.ToString(), entity.Freight.ToString("0.00"));
                //状态
                lblState.Text = entity.ChaJiaState;
                if (!string.IsNullOrEmpty(entity.ChaJiaState))
                {
                    // States containing either keyword turn red and all others green. When the
                    // state is empty, the label is hidden and keeps its previous color.
                    if (entity.ChaJiaState.Contains("补货") || entity.ChaJiaState.Contains("已插架单"))
                    {
                        lblState.ForeColor = Color.Red;
                    }
                    else
                    {
                        lblState.ForeColor = Color.Green;
                    }
                }
            }
            finally
            {
                ControlHelper.FreezeControl(this, false);
            }
        }

        private void Select_MouseDown(object sender, MouseEventArgs e)
        {
            // The sender is replaced by the row itself, so subscribers get this control rather
            // than the child that was pressed.
            if (ItemClick != null)
                ItemClick(this, e);
        }

        public void SetSelect(bool blnSelected)
        {
            if (blnSelected == true)
            {
                BackColor = Color.FromArgb(255, 234, 232);
            }
            else
            {
                BackColor = Color.White;
            }
        }

        private void UCWOrderListItem_VisibleChanged(object sender, EventArgs e)
        {
            // The image is freed while the row is hidden and the placeholder is reassigned when it
            // is shown. The IsDisposed check matters because SetSource disposes every child of
            // pnlGoods, and pictureBox2 is one of them.
            if (Visible == false)
            {
                if (pictureBox2.Image != null)
                {
                    pictureBox2.Image.Dispose();
                    pictureBox2.Image = null;
                }
            }
            else if (pictureBox2.Image == null && !pictureBox2.IsDisposed)
            {
                pictureBox2.Image = Properties.Resources.Image;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the designer-created imagesTitle list.
            if (components != null && disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOrderListItem));
            this.lblName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.pnlGoods = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlMoney = new System.Windows.Forms.Panel();
            this.lblCounts = new System.Windows.Forms.Label();
            this.lblPayMoney = new System.Windows.Forms.Label();
            this.lblHuoJia = new System.Windows.Forms.Label();
            this.pnlBottomLine = new System.Windows.Forms.Panel();
            this.lblID = new System.Windows.Forms.Label();
            this.imagesTitle = new System.Windows.Forms.ImageList(this.components);
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblPickUpNo = new System.Windows.Forms.Label();
            this.lblPickupTime = new System.Windows.Forms.Label();
            this.pnlFanKui = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblState = new System.Windows.Forms.Label();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.bottomSplitLine = new WELVOLIN.Controls.Controls.UCSplitLine_H();
            this.topSplitLine = new WELVOLIN.Controls.Controls.UCSplitLine_H();
            this.pnlGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlMoney.SuspendLayout();
            this.pnlFanKui.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblName.Size = new System.Drawing.Size(305, 26);
            this.lblName.TabIndex = 2;
            this.lblName.Tag = "{0}  {1}";
            this.lblName.Text = "顾客";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // lblAddress
            // 
            this.lblAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAddress.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAddress.ForeColor = System.Drawing.Color.Gray;
            this.lblAddress.Location = new System.Drawing.Point(0, 26);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblAddress.Size = new System.Drawing.Size(305, 46);
            this.lblAddress.TabIndex = 3;
            this.lblAddress.Text = "￥0";
            this.lblAddress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // pnlGoods
            // 
            this.pnlGoods.AutoScroll = true;
            this.pnlGoods.Controls.Add(this.pictureBox2);
            this.pnlGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGoods.Location = new System.Drawing.Point(0, 106);
            this.pnlGoods.Name = "pnlGoods";
            this.pnlGoods.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlGoods.Size = new System.Drawing.Size(381, 77);
            this.pnlGoods.TabIndex = 4;
            this.pnlGoods.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.ErrorImage = global::WELVOLIN.Controls.Properties.Resources.Image;
            this.pictureBox2.Image = global::WELVOLIN.Controls.Properties.Resources.Image;
            this.pictureBox2.InitialImage = global::WELVOLIN.Controls.Properties.Resources.Image;
            this.pictureBox2.Location = new System.Drawing.Point(5, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBox2.Size = new System.Drawing.Size(69, 77);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // pnlMoney
            // 
            this.pnlMoney.Controls.Add(this.lblCounts);
            this.pnlMoney.Controls.Add(this.lblPayMoney);
            this.pnlMoney.Controls.Add(this.lblHuoJia);
            this.pnlMoney.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMoney.Location = new System.Drawing.Point(0, 183);
            this.pnlMoney.Name = "pnlMoney";
            this.pnlMoney.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlMoney.Size = new System.Drawing.Size(381, 29);
            this.pnlMoney.TabIndex = 5;
            this.pnlMoney.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // lblCounts
            // 
            this.lblCounts.AutoSize = true;
            this.lblCounts.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCounts.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCounts.Location = new System.Drawing.Point(68, 0);
            this.lblCounts.Name = "lblCounts";
            this.lblCounts.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblCounts.Size = new System.Drawing.Size(120, 25);
            this.lblCounts.TabIndex = 3;
            this.lblCounts.Tag = "共 {0} 件";
            this.lblCounts.Text = "共 " + "1" + " 件";
            this.lblCounts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCounts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // lblPayMoney
            // 
            this.lblPayMoney.AutoSize = true;
            this.lblPayMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPayMoney.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblPayMoney.ForeColor = System.Drawing.Color.Red;
            this.lblPayMoney.Location = new System.Drawing.Point(188, 0);
            this.lblPayMoney.Name = "lblPayMoney";
            this.lblPayMoney.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblPayMoney.Size = new System.Drawing.Size(73, 29);
            this.lblPayMoney.TabIndex = 2;
            this.lblPayMoney.Tag = "实收 {0}";
            this.lblPayMoney.Text = "实付  12.00";
            this.lblPayMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPayMoney.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // lblHuoJia
            // 
            this.lblHuoJia.AutoSize = true;
            this.lblHuoJia.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblHuoJia.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHuoJia.Location = new System.Drawing.Point(261, 0);
            this.lblHuoJia.Name = "lblHuoJia";
            this.lblHuoJia.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblHuoJia.Size = new System.Drawing.Size(115, 25);
            this.lblHuoJia.TabIndex = 1;
            this.lblHuoJia.Tag = "快递费 {0}";
            this.lblHuoJia.Text = "快递 ￥0.00";
            this.lblHuoJia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHuoJia.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // pnlBottomLine
            // 
            this.pnlBottomLine.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.pnlBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomLine.Location = new System.Drawing.Point(0, 218);
            this.pnlBottomLine.Name = "pnlBottomLine";
            this.pnlBottomLine.Size = new System.Drawing.Size(381, 15);
            this.pnlBottomLine.TabIndex = 8;
            this.pnlBottomLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // lblID
            // 
            this.lblID.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblID.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblID.Location = new System.Drawing.Point(0, 0);
            this.lblID.Name = "lblID";
            this.lblID.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblID.Size = new System.Drawing.Size(261, 33);
            this.lblID.TabIndex = 9;
            this.lblID.Tag = "";
            this.lblID.Text = "编号：";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // imagesTitle
            // 
            this.imagesTitle.Images.AddRange(new System.Drawing.Image[] { global::WELVOLIN.Controls.Properties.Resources.Image, global::WELVOLIN.Controls.Properties.Resources.Image });
            this.imagesTitle.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesTitle.Images.SetKeyName(0, "顾客_待发送.jpg");
            this.imagesTitle.Images.SetKeyName(1, "自提_待发送");
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = global::WELVOLIN.Controls.Properties.Resources.图层_70copy;
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTitle.Location = new System.Drawing.Point(305, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(76, 72);
            this.pnlTitle.TabIndex = 12;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // lblPickUpNo
            // 
            this.lblPickUpNo.AutoSize = true;
            this.lblPickUpNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPickUpNo.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblPickUpNo.ForeColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.lblPickUpNo.Location = new System.Drawing.Point(0, 0);
            this.lblPickUpNo.Name = "lblPickUpNo";
            this.lblPickUpNo.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblPickUpNo.Size = new System.Drawing.Size(128, 37);
            this.lblPickUpNo.TabIndex = 13;
            this.lblPickUpNo.Text = "取单号：012";
            this.lblPickUpNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // lblPickupTime
            // 
            this.lblPickupTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPickupTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblPickupTime.Location = new System.Drawing.Point(128, 0);
            this.lblPickupTime.Name = "lblPickupTime";
            this.lblPickupTime.Size = new System.Drawing.Size(177, 46);
            this.lblPickupTime.TabIndex = 14;
            this.lblPickupTime.Text = "03月20日 16:19:36";
            this.lblPickupTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPickupTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // pnlFanKui
            // 
            this.pnlFanKui.Controls.Add(this.lblPickupTime);
            this.pnlFanKui.Controls.Add(this.lblPickUpNo);
            this.pnlFanKui.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFanKui.Location = new System.Drawing.Point(0, 72);
            this.pnlFanKui.Name = "pnlFanKui";
            this.pnlFanKui.Size = new System.Drawing.Size(305, 46);
            this.pnlFanKui.TabIndex = 15;
            this.pnlFanKui.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblState);
            this.pnlTop.Controls.Add(this.lblID);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(381, 33);
            this.pnlTop.TabIndex = 16;
            // 
            // lblState
            // 
            this.lblState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblState.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lblState.Location = new System.Drawing.Point(261, 0);
            this.lblState.Name = "lblState";
            this.lblState.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblState.Size = new System.Drawing.Size(120, 33);
            this.lblState.TabIndex = 10;
            this.lblState.Tag = "";
            this.lblState.Text = "已确认";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblState.Visible = false;
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.pnlFanKui);
            this.pnlAddress.Controls.Add(this.lblAddress);
            this.pnlAddress.Controls.Add(this.lblName);
            this.pnlAddress.Controls.Add(this.pnlTitle);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddress.Location = new System.Drawing.Point(0, 34);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(381, 72);
            this.pnlAddress.TabIndex = 17;
            // 
            // bottomSplitLine
            // 
            this.bottomSplitLine.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.bottomSplitLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomSplitLine.Location = new System.Drawing.Point(0, 212);
            this.bottomSplitLine.Name = "bottomSplitLine";
            this.bottomSplitLine.Size = new System.Drawing.Size(381, 1);
            this.bottomSplitLine.TabIndex = 6;
            this.bottomSplitLine.TabStop = false;
            // 
            // topSplitLine
            // 
            this.topSplitLine.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.topSplitLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.topSplitLine.Location = new System.Drawing.Point(0, 33);
            this.topSplitLine.Name = "topSplitLine";
            this.topSplitLine.Size = new System.Drawing.Size(381, 1);
            this.topSplitLine.TabIndex = 1;
            this.topSplitLine.TabStop = false;
            // 
            // UCWOrderListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBottomLine);
            this.Controls.Add(this.bottomSplitLine);
            this.Controls.Add(this.pnlMoney);
            this.Controls.Add(this.pnlGoods);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.topSplitLine);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(0, 303);
            this.MinimumSize = new System.Drawing.Size(0, 233);
            this.Name = "UCWOrderListItem";
            this.Size = new System.Drawing.Size(381, 233);
            this.VisibleChanged += new System.EventHandler(this.UCWOrderListItem_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Select_MouseDown);
            this.pnlGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlMoney.ResumeLayout(false);
            this.pnlMoney.PerformLayout();
            this.pnlFanKui.ResumeLayout(false);
            this.pnlFanKui.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        private UCSplitLine_H topSplitLine;
        private Label lblName;
        private Label lblAddress;
        private Panel pnlGoods;
        private Panel pnlMoney;
        private Label lblCounts;
        private Label lblPayMoney;
        private Label lblHuoJia;
        private UCSplitLine_H bottomSplitLine;
        private PictureBox pictureBox2;
        private Panel pnlBottomLine;
        private Label lblID;
        private ImageList imagesTitle;
        private Panel pnlTitle;
        private Label lblPickUpNo;
        private Label lblPickupTime;
        private Panel pnlFanKui;
        private Panel pnlTop;
        private Panel pnlAddress;
        private Label lblState;
    }
}
