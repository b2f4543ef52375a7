using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.POS.Properties;

namespace WELVOLIN.POS.Forms
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            Helpers.Common.DisposeIM();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要修改
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.TableLayoutPanel tblOperate;
            this.btnLogin = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnEjournalsList = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnOpenCashBox = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnPrintParkingOrder = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnCancelTransact = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnTransactionRecord = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnChargeback = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnIntoWarehouse = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnRestore = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnAdjustment = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnExcuteOperates = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnThridParty = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnSearchAdjust = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnSearchPickup = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnParkingRelease = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnAdjustSaleStyle = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnQuery = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.uchLst = new WELVOLIN.Controls.Controls.UCHorizontalList();
            this.uchListItem_6 = new WELVOLIN.Controls.Controls.UCHorizontalListItem();
            this.pnlOperatHost = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.picDetailBig = new System.Windows.Forms.PictureBox();
            this.uciShopingCart = new WELVOLIN.Controls.Controls.UCShopingCart();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.timerConnect = new System.Windows.Forms.Timer(this.components);
            this.timerPing = new System.Windows.Forms.Timer(this.components);
            this.tlpMainHelper = new System.Windows.Forms.TableLayoutPanel();
            this.pnlKeyBoardHost = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.lblCurrTime = new System.Windows.Forms.Label();
            this.tbbInput = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            tblOperate = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picDetailBig)).BeginInit();
            this.tlpMainHelper.SuspendLayout();
            this.pnlKeyBoardHost.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.SuspendLayout();
            //
            // tblOperate
            //
            tblOperate.AutoSize = true;
            tblOperate.BackColor = System.Drawing.Color.Transparent;
            tblOperate.ColumnCount = 2;
            tblOperate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblOperate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblOperate.Controls.Add(this.btnLogin, 0, 0);
            tblOperate.Controls.Add(this.btnEjournalsList, 1, 3);
            tblOperate.Controls.Add(this.btnOpenCashBox, 1, 17);
            tblOperate.Controls.Add(this.btnPrintParkingOrder, 1, 20);
            tblOperate.Controls.Add(this.btnCancelTransact, 0, 19);
            tblOperate.Controls.Add(this.btnTransactionRecord, 0, 11);
            tblOperate.Controls.Add(this.btnChargeback, 0, 9);
            tblOperate.Controls.Add(this.btnIntoWarehouse, 0, 13);
            tblOperate.Controls.Add(this.btnRestore, 0, 16);
            tblOperate.Controls.Add(this.btnAdjustment, 0, 12);
            tblOperate.Controls.Add(this.btnExcuteOperates, 0, 8);
            tblOperate.Controls.Add(this.btnThridParty, 1, 13);
            tblOperate.Controls.Add(this.btnSearchAdjust, 0, 17);
            tblOperate.Controls.Add(this.btnSearchPickup, 1, 12);
            tblOperate.Controls.Add(this.btnParkingRelease, 0, 20);
            tblOperate.Controls.Add(this.btnAdjustSaleStyle, 0, 15);
            tblOperate.Controls.Add(this.btnQuery, 1, 23);
            tblOperate.Controls.Add(this.uchLst, 0, 4);
            tblOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            tblOperate.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            tblOperate.Location = new System.Drawing.Point(0, 0);
            tblOperate.Name = "tblOperate";
            tblOperate.RowCount = 24;
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.36161F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.097593F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.830495F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.200157F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.165093F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818967F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818967F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818967F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818967F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818966F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818967F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818966F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.236093F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818967F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818967F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818966F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818967F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.818966F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.200157F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.256567F));
            tblOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.270822F));
            tblOperate.Size = new System.Drawing.Size(453, 814);
            tblOperate.TabIndex = 10;
            //
            // btnLogin
            //
            this.btnLogin.AutoSize = true;
            this.btnLogin.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnLogin.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnLogin.BtnForeColor = System.Drawing.Color.White;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogin.FillColor = System.Drawing.Color.White;
            this.btnLogin.IsShowTips = false;
            this.btnLogin.Location = new System.Drawing.Point(3, 3);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(220, 281);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.TipsText = "";
            //
            // btnEjournalsList
            //
            this.btnEjournalsList.AutoSize = true;
            this.btnEjournalsList.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnEjournalsList.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEjournalsList.BtnForeColor = System.Drawing.Color.White;
            this.btnEjournalsList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEjournalsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEjournalsList.FillColor = System.Drawing.Color.White;
            this.btnEjournalsList.IsShowTips = false;
            this.btnEjournalsList.Location = new System.Drawing.Point(229, 37);
            this.btnEjournalsList.Name = "btnEjournalsList";
            this.btnEjournalsList.Size = new System.Drawing.Size(221, 31);
            this.btnEjournalsList.TabIndex = 10;
            this.btnEjournalsList.TipsText = "";
            //
            // btnOpenCashBox
            //
            this.btnOpenCashBox.AutoSize = true;
            this.btnOpenCashBox.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnOpenCashBox.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnOpenCashBox.BtnForeColor = System.Drawing.Color.White;
            this.btnOpenCashBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenCashBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenCashBox.FillColor = System.Drawing.Color.White;
            this.btnOpenCashBox.IsShowTips = false;
            this.btnOpenCashBox.Location = new System.Drawing.Point(229, 554);
            this.btnOpenCashBox.Name = "btnOpenCashBox";
            this.btnOpenCashBox.Size = new System.Drawing.Size(221, 25);
            this.btnOpenCashBox.TabIndex = 13;
            this.btnOpenCashBox.TipsText = "";
            //
            // btnPrintParkingOrder
            //
            this.btnPrintParkingOrder.AutoSize = true;
            this.btnPrintParkingOrder.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnPrintParkingOrder.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnPrintParkingOrder.BtnForeColor = System.Drawing.Color.White;
            this.btnPrintParkingOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintParkingOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintParkingOrder.FillColor = System.Drawing.Color.White;
            this.btnPrintParkingOrder.IsShowTips = false;
            this.btnPrintParkingOrder.Location = new System.Drawing.Point(229, 627);
            this.btnPrintParkingOrder.Name = "btnPrintParkingOrder";
            this.btnPrintParkingOrder.Size = new System.Drawing.Size(221, 25);
            this.btnPrintParkingOrder.TabIndex = 19;
            this.btnPrintParkingOrder.TipsText = "";
            //
            // btnCancelTransact
            //
            this.btnCancelTransact.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnCancelTransact.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancelTransact.BtnForeColor = System.Drawing.Color.White;
            this.btnCancelTransact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelTransact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelTransact.FillColor = System.Drawing.Color.White;
            this.btnCancelTransact.IsShowTips = false;
            this.btnCancelTransact.Location = new System.Drawing.Point(3, 600);
            this.btnCancelTransact.Name = "btnCancelTransact";
            this.btnCancelTransact.Size = new System.Drawing.Size(220, 25);
            this.btnCancelTransact.TabIndex = 6;
            this.btnCancelTransact.TipsText = "";
            //
            // btnTransactionRecord
            //
            this.btnTransactionRecord.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnTransactionRecord.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnTransactionRecord.BtnForeColor = System.Drawing.Color.White;
            this.btnTransactionRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTransactionRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTransactionRecord.FillColor = System.Drawing.Color.White;
            this.btnTransactionRecord.IsShowTips = false;
            this.btnTransactionRecord.Location = new System.Drawing.Point(3, 427);
            this.btnTransactionRecord.Name = "btnTransactionRecord";
            this.btnTransactionRecord.Size = new System.Drawing.Size(220, 31);
            this.btnTransactionRecord.TabIndex = 5;
            this.btnTransactionRecord.TipsText = "";
            //
            // btnChargeback
            //
            this.btnChargeback.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnChargeback.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnChargeback.BtnForeColor = System.Drawing.Color.White;
            this.btnChargeback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChargeback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChargeback.FillColor = System.Drawing.Color.White;
            this.btnChargeback.IsShowTips = false;
            this.btnChargeback.Location = new System.Drawing.Point(3, 354);
            this.btnChargeback.Name = "btnChargeback";
            this.btnChargeback.Size = new System.Drawing.Size(220, 31);
            this.btnChargeback.TabIndex = 3;
            this.btnChargeback.TipsText = "";
            //
            // btnIntoWarehouse
            //
            this.btnIntoWarehouse.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnIntoWarehouse.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnIntoWarehouse.BtnForeColor = System.Drawing.Color.White;
            this.btnIntoWarehouse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIntoWarehouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIntoWarehouse.FillColor = System.Drawing.Color.White;
            this.btnIntoWarehouse.IsShowTips = false;
            this.btnIntoWarehouse.Location = new System.Drawing.Point(3, 500);
            this.btnIntoWarehouse.Name = "btnIntoWarehouse";
            this.btnIntoWarehouse.Size = new System.Drawing.Size(220, 25);
            this.btnIntoWarehouse.TabIndex = 2;
            this.btnIntoWarehouse.TipsText = "";
            //
            // btnRestore
            //
            this.btnRestore.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnRestore.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnRestore.BtnForeColor = System.Drawing.Color.White;
            this.btnRestore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestore.FillColor = System.Drawing.Color.White;
            this.btnRestore.IsShowTips = false;
            this.btnRestore.Location = new System.Drawing.Point(3, 554);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(220, 25);
            this.btnRestore.TabIndex = 14;
            this.btnRestore.TipsText = "";
            //
            // btnAdjustment
            //
            this.btnAdjustment.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnAdjustment.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnAdjustment.BtnForeColor = System.Drawing.Color.White;
            this.btnAdjustment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdjustment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdjustment.FillColor = System.Drawing.Color.White;
            this.btnAdjustment.IsShowTips = false;
            this.btnAdjustment.Location = new System.Drawing.Point(3, 400);
            this.btnAdjustment.Name = "btnAdjustment";
            this.btnAdjustment.Size = new System.Drawing.Size(220, 21);
            this.btnAdjustment.TabIndex = 1;
            this.btnAdjustment.TipsText = "";
            //
            // btnExcuteOperates
            //
            this.btnExcuteOperates.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnExcuteOperates.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnExcuteOperates.BtnForeColor = System.Drawing.Color.White;
            this.btnExcuteOperates.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcuteOperates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteOperates.FillColor = System.Drawing.Color.White;
            this.btnExcuteOperates.IsShowTips = false;
            this.btnExcuteOperates.Location = new System.Drawing.Point(3, 311);
            this.btnExcuteOperates.Name = "btnExcuteOperates";
            this.btnExcuteOperates.Size = new System.Drawing.Size(220, 31);
            this.btnExcuteOperates.TabIndex = 7;
            this.btnExcuteOperates.TipsText = "";
            //
            // btnThridParty
            //
            this.btnThridParty.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnThridParty.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnThridParty.BtnForeColor = System.Drawing.Color.White;
            this.btnThridParty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnThridParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnThridParty.FillColor = System.Drawing.Color.White;
            this.btnThridParty.IsShowTips = false;
            this.btnThridParty.Location = new System.Drawing.Point(229, 500);
            this.btnThridParty.Name = "btnThridParty";
            this.btnThridParty.Size = new System.Drawing.Size(221, 25);
            this.btnThridParty.TabIndex = 12;
            this.btnThridParty.TipsText = "";
            //
            // btnSearchAdjust
            //
            this.btnSearchAdjust.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnSearchAdjust.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnSearchAdjust.BtnForeColor = System.Drawing.Color.White;
            this.btnSearchAdjust.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchAdjust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchAdjust.FillColor = System.Drawing.Color.White;
            this.btnSearchAdjust.IsShowTips = false;
            this.btnSearchAdjust.Location = new System.Drawing.Point(3, 554);
            this.btnSearchAdjust.Name = "btnSearchAdjust";
            this.btnSearchAdjust.Size = new System.Drawing.Size(220, 25);
            this.btnSearchAdjust.TabIndex = 17;
            this.btnSearchAdjust.TipsText = "";
            //
            // btnSearchPickup
            //
            this.btnSearchPickup.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnSearchPickup.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnSearchPickup.BtnForeColor = System.Drawing.Color.White;
            this.btnSearchPickup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchPickup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchPickup.FillColor = System.Drawing.Color.White;
            this.btnSearchPickup.IsShowTips = false;
            this.btnSearchPickup.Location = new System.Drawing.Point(229, 400);
            this.btnSearchPickup.Name = "btnSearchPickup";
            this.btnSearchPickup.Size = new System.Drawing.Size(221, 21);
            this.btnSearchPickup.TabIndex = 16;
            this.btnSearchPickup.TipsText = "";
            //
            // btnParkingRelease
            //
            this.btnParkingRelease.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnParkingRelease.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnParkingRelease.BtnForeColor = System.Drawing.Color.White;
            this.btnParkingRelease.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnParkingRelease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnParkingRelease.FillColor = System.Drawing.Color.White;
            this.btnParkingRelease.IsShowTips = false;
            this.btnParkingRelease.Location = new System.Drawing.Point(3, 627);
            this.btnParkingRelease.Name = "btnParkingRelease";
            this.btnParkingRelease.Size = new System.Drawing.Size(220, 25);
            this.btnParkingRelease.TabIndex = 18;
            this.btnParkingRelease.TipsText = "";
            //
            // btnAdjustSaleStyle
            //
            this.btnAdjustSaleStyle.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnAdjustSaleStyle.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnAdjustSaleStyle.BtnForeColor = System.Drawing.Color.White;
            this.btnAdjustSaleStyle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdjustSaleStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdjustSaleStyle.FillColor = System.Drawing.Color.White;
            this.btnAdjustSaleStyle.IsShowTips = false;
            this.btnAdjustSaleStyle.Location = new System.Drawing.Point(3, 473);
            this.btnAdjustSaleStyle.Name = "btnAdjustSaleStyle";
            this.btnAdjustSaleStyle.Size = new System.Drawing.Size(220, 21);
            this.btnAdjustSaleStyle.TabIndex = 20;
            this.btnAdjustSaleStyle.TipsText = "";
            //
            // btnQuery
            //
            this.btnQuery.BtnBackColor = System.Drawing.Color.RoyalBlue;
            this.btnQuery.BtnFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnQuery.BtnForeColor = System.Drawing.Color.White;
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQuery.FillColor = System.Drawing.Color.White;
            this.btnQuery.IsShowTips = false;
            this.btnQuery.Location = new System.Drawing.Point(229, 681);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(221, 21);
            this.btnQuery.TabIndex = 100;
            this.btnQuery.TipsText = "";
            //
            // uchLst
            //
            tblOperate.SetColumnSpan(this.uchLst, 2);
            this.uchLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uchLst.IsAutoSelectFirst = true;
            this.uchLst.Items.Add(this.uchListItem_6);
            this.uchLst.ItemWdith = 73;
            this.uchLst.Location = new System.Drawing.Point(3, 287);
            this.uchLst.Name = "uchLst";
            this.uchLst.Radius = 0;
            this.uchLst.SelectedItem = this.uchListItem_6;
            this.uchLst.Size = new System.Drawing.Size(447, 18);
            this.uchLst.TabIndex = 30;
            //
            // pnlOperatHost
            //
            this.pnlOperatHost.AutoSize = true;
            this.pnlOperatHost.BackColor = System.Drawing.Color.Transparent;
            this.pnlOperatHost.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOperatHost.Location = new System.Drawing.Point(0, 62);
            this.pnlOperatHost.Name = "pnlOperatHost";
            this.pnlOperatHost.Size = new System.Drawing.Size(453, 737);
            this.pnlOperatHost.TabIndex = 0;
            //
            // lblTitle
            //
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(5);
            this.lblTitle.Size = new System.Drawing.Size(10, 22);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlMain
            //
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 122);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(725, 514);
            this.pnlMain.TabIndex = 2;
            //
            // picDetailBig
            //
            this.picDetailBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDetailBig.Location = new System.Drawing.Point(0, 0);
            this.picDetailBig.Margin = new System.Windows.Forms.Padding(5);
            this.picDetailBig.Name = "picDetailBig";
            this.picDetailBig.Padding = new System.Windows.Forms.Padding(10);
            this.picDetailBig.Size = new System.Drawing.Size(271, 312);
            this.picDetailBig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDetailBig.TabIndex = 0;
            this.picDetailBig.TabStop = false;
            this.picDetailBig.Visible = false;
            this.picDetailBig.Paint += new System.Windows.Forms.PaintEventHandler(this.picDetailBig_Paint);
            this.picDetailBig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDetailBig_MouseDown);
            //
            // uciShopingCart
            //
            this.uciShopingCart.BackColor = System.Drawing.Color.Transparent;
            this.uciShopingCart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uciShopingCart.ConerRadius = 10;
            this.uciShopingCart.CurrCountDown = null;
            this.uciShopingCart.Cursor = System.Windows.Forms.Cursors.Default;
            this.uciShopingCart.Dock = System.Windows.Forms.DockStyle.Top;
            this.uciShopingCart.DynamicMsg = null;
            this.uciShopingCart.FormatModel = "{0}{1}";
            this.uciShopingCart.IsCanModefyNum = true;
            this.uciShopingCart.IsRadius = true;
            this.uciShopingCart.IsShowCode = false;
            this.uciShopingCart.IsShowOldPrice = true;
            this.uciShopingCart.LastOrder = null;
            this.uciShopingCart.Location = new System.Drawing.Point(0, 0);
            this.uciShopingCart.Margin = new System.Windows.Forms.Padding(0);
            this.uciShopingCart.Name = "uciShopingCart";
            this.uciShopingCart.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.uciShopingCart.SelectItem = null;
            this.uciShopingCart.ShopingCartHeight = 0;
            this.uciShopingCart.ShopingCartWidth = 0;
            this.uciShopingCart.Size = new System.Drawing.Size(725, 380);
            this.uciShopingCart.TabIndex = 10;
            this.uciShopingCart.HideKeyBorderEvent += new System.EventHandler(this.ucShopingCart1_HideKeyBorderEvent);
            this.uciShopingCart.ShowKeyBorderEvent += new System.EventHandler(this.ucShopingCart1_ShowKeyBorderEvent);
            //
            // tlpMainHelper
            //
            this.tlpMainHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.tlpMainHelper.AutoSize = true;
            this.tlpMainHelper.BackColor = System.Drawing.Color.Transparent;
            this.tlpMainHelper.ColumnCount = 1;
            this.tlpMainHelper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainHelper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainHelper.Controls.Add(this.pnlKeyBoardHost, 0, 1);
            this.tlpMainHelper.Controls.Add(this.panel3, 0, 2);
            this.tlpMainHelper.Controls.Add(this.panel2, 0, 0);
            this.tlpMainHelper.Location = new System.Drawing.Point(457, 136);
            this.tlpMainHelper.Name = "tlpMainHelper";
            this.tlpMainHelper.RowCount = 3;
            this.tlpMainHelper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainHelper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainHelper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainHelper.Size = new System.Drawing.Size(725, 423);
            this.tlpMainHelper.TabIndex = 2;
            //
            // pnlKeyBoardHost
            //
            this.pnlKeyBoardHost.Controls.Add(this.tbbInput);
            this.pnlKeyBoardHost.Location = new System.Drawing.Point(4, 387);
            this.pnlKeyBoardHost.Name = "pnlKeyBoardHost";
            this.pnlKeyBoardHost.Size = new System.Drawing.Size(717, 30);
            this.pnlKeyBoardHost.TabIndex = 0;
            //
            // panel3
            //
            this.panel3.Location = new System.Drawing.Point(4, 404);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 15);
            this.panel3.TabIndex = 0;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.uciShopingCart);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(725, 380);
            this.panel2.TabIndex = 0;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.pnlTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(453, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(725, 60);
            this.panel1.TabIndex = 1;
            //
            // pnlTime
            //
            this.pnlTime.Controls.Add(this.lblCurrTime);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime.Location = new System.Drawing.Point(0, 0);
            this.pnlTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(725, 60);
            this.pnlTime.TabIndex = 13;
            //
            // lblCurrTime
            //
            this.lblCurrTime.AutoSize = false;
            this.lblCurrTime.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCurrTime.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurrTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCurrTime.Location = new System.Drawing.Point(470, 0);
            this.lblCurrTime.Name = "lblCurrTime";
            this.lblCurrTime.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblCurrTime.Size = new System.Drawing.Size(255, 60);
            this.lblCurrTime.TabIndex = 8;
            this.lblCurrTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tbbInput
            //
            this.tbbInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbbInput.AutoSize = true;
            this.tbbInput.BackColor = System.Drawing.Color.Transparent;
            this.tbbInput.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbbInput.DecLength = -1;
            this.tbbInput.FillColor = System.Drawing.Color.White;
            this.tbbInput.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.tbbInput.ForeColor = System.Drawing.Color.Black;
            this.tbbInput.InputType = WELVOLIN.Controls.Controls.TextInputType.All;
            this.tbbInput.IsFocusColor = true;
            this.tbbInput.IsRadius = true;
            this.tbbInput.IsShowClearBtn = false;
            this.tbbInput.IsShowKeyboard = false;
            this.tbbInput.IsShowRect = false;
            this.tbbInput.IsShowSearchBtn = false;
            this.tbbInput.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.Numeric;
            this.tbbInput.Location = new System.Drawing.Point(6, 3);
            this.tbbInput.MaxValue = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.tbbInput.MinValue = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.tbbInput.Name = "tbbInput";
            this.tbbInput.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.tbbInput.PromptColor = System.Drawing.Color.Gray;
            this.tbbInput.PromptFont = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.tbbInput.PromptText = "";
            this.tbbInput.RectColor = System.Drawing.Color.White;
            this.tbbInput.RectWidth = 1;
            this.tbbInput.RegexPattern = "";
            this.tbbInput.Size = new System.Drawing.Size(708, 24);
            this.tbbInput.TabIndex = 13;
            this.tbbInput.Theme = null;
            this.tbbInput.SearchClick += new System.EventHandler(this.txtSearch_SearchClick);
            //
            // timerPing
            //
            this.timerPing.Enabled = true;
            this.timerPing.Interval = 5000;
            this.timerPing.Tick += new System.EventHandler(this.timerPing_Tick);
            //
            // FrmMain
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1183, 801);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.tlpMainHelper);
            this.Controls.Add(this.panel1);
            this.Controls.Add(tblOperate);
            this.Controls.Add(this.lblTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmMain_VisibleChanged);
            tblOperate.ResumeLayout(false);
            tblOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDetailBig)).EndInit();
            this.tlpMainHelper.ResumeLayout(false);
            this.pnlKeyBoardHost.ResumeLayout(false);
            this.pnlKeyBoardHost.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UCBtnExt btnLogin;
        private UCBtnExt btnEjournalsList;
        #region Fields

        private Label lblCurrTime;

        #endregion

        private Panel pnlOperatHost;
        private Label lblTitle;
        private UCBtnExt btnCancelTransact;
        private UCBtnExt btnTransactionRecord;
        private UCBtnExt btnChargeback;
        private UCBtnExt btnAdjustment;
        private UCBtnExt btnIntoWarehouse;
        private UCBtnExt btnRestore;
        private UCBtnExt btnOpenCashBox;
        private UCBtnExt btnExcuteOperates;
        private UCBtnExt btnThridParty;
        private UCBtnExt btnSearchAdjust;
        private UCBtnExt btnSearchPickup;
        private Panel pnlMain;
        private Timer timer;
        private Timer timerConnect;
        private UCBtnExt btnParkingRelease;
        private PictureBox picDetailBig;
        private UCBtnExt btnPrintParkingOrder;
        private UCShopingCart uciShopingCart;
        private UCHorizontalList uchLst;
        private UCHorizontalListItem uchListItem_6;
        private UCBtnExt btnAdjustSaleStyle;
        private UCBtnExt btnQuery;
        private Timer timerPing;
        private TableLayoutPanel tlpMainHelper;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private Panel pnlKeyBoardHost;
        private UCTextBoxEx tbbInput;
        private Panel pnlTime;
    }
}
