using System.Windows.Forms;
using System;

namespace VeltaLor
{
    partial class frmMainForm
    {
        
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainForm));
            this.tcMain = new System.Windows.Forms.TabControl();
            this.cmsTab2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showRiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSlippageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMaxSpreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tpDefault = new System.Windows.Forms.TabPage();
            this.cmsTab1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShowPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowPending = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowLot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowSL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowTP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowSlippage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowMaxSpread = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowComment = new System.Windows.Forms.ToolStripMenuItem();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.cbComment = new System.Windows.Forms.CheckBox();
            this.cmbLotMode = new System.Windows.Forms.ComboBox();
            this.cbPreview = new System.Windows.Forms.CheckBox();
            this.lblSumLots = new System.Windows.Forms.Label();
            this.cmbTP = new System.Windows.Forms.ComboBox();
            this.cmbSL = new System.Windows.Forms.ComboBox();
            this.cmbPending = new System.Windows.Forms.ComboBox();
            this.lblLot = new System.Windows.Forms.Label();
            this.nudRisk = new System.Windows.Forms.NumericUpDown();
            this.nudMaxSpread = new System.Windows.Forms.NumericUpDown();
            this.cbMaxSpread = new System.Windows.Forms.CheckBox();
            this.nudSlippage = new System.Windows.Forms.NumericUpDown();
            this.cbSlippage = new System.Windows.Forms.CheckBox();
            this.nudTP = new System.Windows.Forms.NumericUpDown();
            this.cbTP = new System.Windows.Forms.CheckBox();
            this.nudSL = new System.Windows.Forms.NumericUpDown();
            this.cbSL = new System.Windows.Forms.CheckBox();
            this.nudLot = new System.Windows.Forms.NumericUpDown();
            this.nudPending = new System.Windows.Forms.NumericUpDown();
            this.cbPending = new System.Windows.Forms.CheckBox();
            this.lblSumPL = new System.Windows.Forms.Label();
            this.lblSpread = new System.Windows.Forms.Label();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnSell = new System.Windows.Forms.Button();
            this.tpBothSides = new System.Windows.Forms.TabPage();
            this.cmbLotModeBuy = new System.Windows.Forms.ComboBox();
            this.cmbLotModeSell = new System.Windows.Forms.ComboBox();
            this.tbCommentBuy = new System.Windows.Forms.TextBox();
            this.tbCommentSell = new System.Windows.Forms.TextBox();
            this.cbCommentSell = new System.Windows.Forms.CheckBox();
            this.cbCommentBuy = new System.Windows.Forms.CheckBox();
            this.cbPreviewBuyTab2 = new System.Windows.Forms.CheckBox();
            this.cbPreviewSellTab2 = new System.Windows.Forms.CheckBox();
            this.btnOpenBoth = new System.Windows.Forms.Button();
            this.lblLotBuy = new System.Windows.Forms.Label();
            this.nudRiskBuy = new System.Windows.Forms.NumericUpDown();
            this.nudMaxSpreadBuy = new System.Windows.Forms.NumericUpDown();
            this.cbMaxSpreadBuy = new System.Windows.Forms.CheckBox();
            this.nudSlippageBuy = new System.Windows.Forms.NumericUpDown();
            this.cbSlippageBuy = new System.Windows.Forms.CheckBox();
            this.nudTPBuy = new System.Windows.Forms.NumericUpDown();
            this.cbTPBuy = new System.Windows.Forms.CheckBox();
            this.nudSLBuy = new System.Windows.Forms.NumericUpDown();
            this.cbSLBuy = new System.Windows.Forms.CheckBox();
            this.nudLotBuy = new System.Windows.Forms.NumericUpDown();
            this.nudPendingBuy = new System.Windows.Forms.NumericUpDown();
            this.cbPendingBuy = new System.Windows.Forms.CheckBox();
            this.lblSumLotsTab2 = new System.Windows.Forms.Label();
            this.cmbTPTab2 = new System.Windows.Forms.ComboBox();
            this.cmbSLTab2 = new System.Windows.Forms.ComboBox();
            this.cmbPendingTab2 = new System.Windows.Forms.ComboBox();
            this.lblLotSell = new System.Windows.Forms.Label();
            this.nudRiskSell = new System.Windows.Forms.NumericUpDown();
            this.nudMaxSpreadSell = new System.Windows.Forms.NumericUpDown();
            this.cbMaxSpreadSell = new System.Windows.Forms.CheckBox();
            this.nudSlippageSell = new System.Windows.Forms.NumericUpDown();
            this.cbSlippageSell = new System.Windows.Forms.CheckBox();
            this.nudTPSell = new System.Windows.Forms.NumericUpDown();
            this.cbTPSell = new System.Windows.Forms.CheckBox();
            this.nudSLSell = new System.Windows.Forms.NumericUpDown();
            this.cbSLSell = new System.Windows.Forms.CheckBox();
            this.nudLotSell = new System.Windows.Forms.NumericUpDown();
            this.nudPendingSell = new System.Windows.Forms.NumericUpDown();
            this.cbPendingSell = new System.Windows.Forms.CheckBox();
            this.lblSumPLTab2 = new System.Windows.Forms.Label();
            this.lblSpreadTab2 = new System.Windows.Forms.Label();
            this.btnBuyTab2 = new System.Windows.Forms.Button();
            this.btnSellTab2 = new System.Windows.Forms.Button();
            this.btnScreenshot = new System.Windows.Forms.Button();
            this.btnClosePendingBuy = new System.Windows.Forms.Button();
            this.btnClosePendingSell = new System.Windows.Forms.Button();
            this.btnCloseBuy = new System.Windows.Forms.Button();
            this.btnCloseSell = new System.Windows.Forms.Button();
            this.btnCloseAll = new System.Windows.Forms.Button();
            this.lblLastTick = new System.Windows.Forms.Label();
            this.cbAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.lblSpeed = new System.Windows.Forms.Label();
            this.tbSpeed = new System.Windows.Forms.TrackBar();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showClosePendingcmsMain = new System.Windows.Forms.ToolStripMenuItem();
            this.showCloseMarketcmsMain = new System.Windows.Forms.ToolStripMenuItem();
            this.showCloseAllcmsMain = new System.Windows.Forms.ToolStripMenuItem();
            this.showAlwaysOnTopcmsMain = new System.Windows.Forms.ToolStripMenuItem();
            this.showTesterSpeedcmsMain = new System.Windows.Forms.ToolStripMenuItem();
            this.btnView = new System.Windows.Forms.Button();
            this.btnTools = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cmsTools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.orderTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sampleVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbPin = new System.Windows.Forms.CheckBox();
            this.tcMain.SuspendLayout();
            this.cmsTab2.SuspendLayout();
            this.tpDefault.SuspendLayout();
            this.cmsTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlippage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPending)).BeginInit();
            this.tpBothSides.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRiskBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSpreadBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlippageBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTPBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSLBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLotBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPendingBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRiskSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSpreadSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlippageSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTPSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSLSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLotSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPendingSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeed)).BeginInit();
            this.cmsMain.SuspendLayout();
            this.cmsTools.SuspendLayout();
            this.cmsHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.ContextMenuStrip = this.cmsTab2;
            this.tcMain.Controls.Add(this.tpDefault);
            this.tcMain.Controls.Add(this.tpBothSides);
            this.tcMain.HotTrack = true;
            this.tcMain.Location = new System.Drawing.Point(5, 25);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(362, 388);
            this.tcMain.TabIndex = 0;
            this.tcMain.TabStop = false;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // cmsTab2
            // 
            this.cmsTab2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsTab2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showPreviewToolStripMenuItem,
            this.showPendingToolStripMenuItem,
            this.showLotToolStripMenuItem,
            this.showRiskToolStripMenuItem,
            this.showSLToolStripMenuItem,
            this.showTPToolStripMenuItem,
            this.showSlippageToolStripMenuItem,
            this.showMaxSpreadToolStripMenuItem,
            this.showCommentToolStripMenuItem});
            this.cmsTab2.Name = "cmsTab2";
            this.cmsTab2.Size = new System.Drawing.Size(168, 202);
            // 
            // showPreviewToolStripMenuItem
            // 
            this.showPreviewToolStripMenuItem.Checked = true;
            this.showPreviewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showPreviewToolStripMenuItem.Name = "showPreviewToolStripMenuItem";
            this.showPreviewToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showPreviewToolStripMenuItem.Text = "Show Preview";
            this.showPreviewToolStripMenuItem.Click += new System.EventHandler(this.showPreviewToolStripMenuItem_Click);
            // 
            // showPendingToolStripMenuItem
            // 
            this.showPendingToolStripMenuItem.Checked = true;
            this.showPendingToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showPendingToolStripMenuItem.Name = "showPendingToolStripMenuItem";
            this.showPendingToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showPendingToolStripMenuItem.Text = "Show Pending";
            this.showPendingToolStripMenuItem.Click += new System.EventHandler(this.showPendingToolStripMenuItem_Click);
            // 
            // showLotToolStripMenuItem
            // 
            this.showLotToolStripMenuItem.Checked = true;
            this.showLotToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLotToolStripMenuItem.Name = "showLotToolStripMenuItem";
            this.showLotToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showLotToolStripMenuItem.Text = "Show Lot";
            this.showLotToolStripMenuItem.Click += new System.EventHandler(this.showLotToolStripMenuItem_Click);
            // 
            // showRiskToolStripMenuItem
            // 
            this.showRiskToolStripMenuItem.Checked = true;
            this.showRiskToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showRiskToolStripMenuItem.Name = "showRiskToolStripMenuItem";
            this.showRiskToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showRiskToolStripMenuItem.Text = "Show Risk";
            this.showRiskToolStripMenuItem.Click += new System.EventHandler(this.showRiskToolStripMenuItem_Click);
            // 
            // showSLToolStripMenuItem
            // 
            this.showSLToolStripMenuItem.Checked = true;
            this.showSLToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSLToolStripMenuItem.Name = "showSLToolStripMenuItem";
            this.showSLToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showSLToolStripMenuItem.Text = "Show SL";
            this.showSLToolStripMenuItem.Click += new System.EventHandler(this.showSLToolStripMenuItem_Click);
            // 
            // showTPToolStripMenuItem
            // 
            this.showTPToolStripMenuItem.Checked = true;
            this.showTPToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showTPToolStripMenuItem.Name = "showTPToolStripMenuItem";
            this.showTPToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showTPToolStripMenuItem.Text = "Show TP";
            this.showTPToolStripMenuItem.Click += new System.EventHandler(this.showTPToolStripMenuItem_Click);
            // 
            // showSlippageToolStripMenuItem
            // 
            this.showSlippageToolStripMenuItem.Checked = true;
            this.showSlippageToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSlippageToolStripMenuItem.Name = "showSlippageToolStripMenuItem";
            this.showSlippageToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showSlippageToolStripMenuItem.Text = "Show Slippage";
            this.showSlippageToolStripMenuItem.Click += new System.EventHandler(this.showSlippageToolStripMenuItem_Click);
            // 
            // showMaxSpreadToolStripMenuItem
            // 
            this.showMaxSpreadToolStripMenuItem.Checked = true;
            this.showMaxSpreadToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showMaxSpreadToolStripMenuItem.Name = "showMaxSpreadToolStripMenuItem";
            this.showMaxSpreadToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showMaxSpreadToolStripMenuItem.Text = "Show Max Spread";
            this.showMaxSpreadToolStripMenuItem.Click += new System.EventHandler(this.showMaxSpreadToolStripMenuItem_Click);
            // 
            // showCommentToolStripMenuItem
            // 
            this.showCommentToolStripMenuItem.Checked = true;
            this.showCommentToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showCommentToolStripMenuItem.Name = "showCommentToolStripMenuItem";
            this.showCommentToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showCommentToolStripMenuItem.Text = "Show Comment";
            this.showCommentToolStripMenuItem.Click += new System.EventHandler(this.showCommentToolStripMenuItem_Click);
            // 
            // tpDefault
            // 
            this.tpDefault.ContextMenuStrip = this.cmsTab1;
            this.tpDefault.Controls.Add(this.tbComment);
            this.tpDefault.Controls.Add(this.cbComment);
            this.tpDefault.Controls.Add(this.cmbLotMode);
            this.tpDefault.Controls.Add(this.cbPreview);
            this.tpDefault.Controls.Add(this.lblSumLots);
            this.tpDefault.Controls.Add(this.cmbTP);
            this.tpDefault.Controls.Add(this.cmbSL);
            this.tpDefault.Controls.Add(this.cmbPending);
            this.tpDefault.Controls.Add(this.lblLot);
            this.tpDefault.Controls.Add(this.nudRisk);
            this.tpDefault.Controls.Add(this.nudMaxSpread);
            this.tpDefault.Controls.Add(this.cbMaxSpread);
            this.tpDefault.Controls.Add(this.nudSlippage);
            this.tpDefault.Controls.Add(this.cbSlippage);
            this.tpDefault.Controls.Add(this.nudTP);
            this.tpDefault.Controls.Add(this.cbTP);
            this.tpDefault.Controls.Add(this.nudSL);
            this.tpDefault.Controls.Add(this.cbSL);
            this.tpDefault.Controls.Add(this.nudLot);
            this.tpDefault.Controls.Add(this.nudPending);
            this.tpDefault.Controls.Add(this.cbPending);
            this.tpDefault.Controls.Add(this.lblSumPL);
            this.tpDefault.Controls.Add(this.lblSpread);
            this.tpDefault.Controls.Add(this.btnBuy);
            this.tpDefault.Controls.Add(this.btnSell);
            this.tpDefault.Location = new System.Drawing.Point(4, 22);
            this.tpDefault.Name = "tpDefault";
            this.tpDefault.Padding = new System.Windows.Forms.Padding(3);
            this.tpDefault.Size = new System.Drawing.Size(354, 362);
            this.tpDefault.TabIndex = 1;
            this.tpDefault.Text = "Default";
            this.tpDefault.UseVisualStyleBackColor = true;
            this.tpDefault.Click += new System.EventHandler(this.tpDefault_Click);
            // 
            // cmsTab1
            // 
            this.cmsTab1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsTab1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowPreview,
            this.tsmiShowPending,
            this.tsmiShowLot,
            this.tsmiShowSL,
            this.tsmiShowTP,
            this.tsmiShowSlippage,
            this.tsmiShowMaxSpread,
            this.tsmiShowComment});
            this.cmsTab1.Name = "contextMenuStrip1";
            this.cmsTab1.Size = new System.Drawing.Size(168, 180);
            // 
            // tsmiShowPreview
            // 
            this.tsmiShowPreview.Checked = true;
            this.tsmiShowPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowPreview.Name = "tsmiShowPreview";
            this.tsmiShowPreview.Size = new System.Drawing.Size(167, 22);
            this.tsmiShowPreview.Text = "Show Preview";
            this.tsmiShowPreview.Click += new System.EventHandler(this.tsmiShowPreview_Click);
            // 
            // tsmiShowPending
            // 
            this.tsmiShowPending.Checked = true;
            this.tsmiShowPending.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowPending.Name = "tsmiShowPending";
            this.tsmiShowPending.Size = new System.Drawing.Size(167, 22);
            this.tsmiShowPending.Text = "Show Pending";
            this.tsmiShowPending.Click += new System.EventHandler(this.tsmiShowPending_Click);
            // 
            // tsmiShowLot
            // 
            this.tsmiShowLot.Checked = true;
            this.tsmiShowLot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowLot.Name = "tsmiShowLot";
            this.tsmiShowLot.Size = new System.Drawing.Size(167, 22);
            this.tsmiShowLot.Text = "Show Lot";
            this.tsmiShowLot.Click += new System.EventHandler(this.tsmiShowLot_Click);
            // 
            // tsmiShowSL
            // 
            this.tsmiShowSL.Checked = true;
            this.tsmiShowSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowSL.Name = "tsmiShowSL";
            this.tsmiShowSL.Size = new System.Drawing.Size(167, 22);
            this.tsmiShowSL.Text = "Show SL";
            this.tsmiShowSL.Click += new System.EventHandler(this.tsmiShowSL_Click);
            // 
            // tsmiShowTP
            // 
            this.tsmiShowTP.Checked = true;
            this.tsmiShowTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowTP.Name = "tsmiShowTP";
            this.tsmiShowTP.Size = new System.Drawing.Size(167, 22);
            this.tsmiShowTP.Text = "Show TP";
            this.tsmiShowTP.Click += new System.EventHandler(this.tsmiShowTP_Click);
            // 
            // tsmiShowSlippage
            // 
            this.tsmiShowSlippage.Checked = true;
            this.tsmiShowSlippage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowSlippage.Name = "tsmiShowSlippage";
            this.tsmiShowSlippage.Size = new System.Drawing.Size(167, 22);
            this.tsmiShowSlippage.Text = "Show Slippage";
            this.tsmiShowSlippage.Click += new System.EventHandler(this.tsmiShowSlippage_Click);
            // 
            // tsmiShowMaxSpread
            // 
            this.tsmiShowMaxSpread.Checked = true;
            this.tsmiShowMaxSpread.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowMaxSpread.Name = "tsmiShowMaxSpread";
            this.tsmiShowMaxSpread.Size = new System.Drawing.Size(167, 22);
            this.tsmiShowMaxSpread.Text = "Show Max Spread";
            this.tsmiShowMaxSpread.Click += new System.EventHandler(this.tsmiShowMaxSpread_Click);
            // 
            // tsmiShowComment
            // 
            this.tsmiShowComment.Checked = true;
            this.tsmiShowComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowComment.Name = "tsmiShowComment";
            this.tsmiShowComment.Size = new System.Drawing.Size(167, 22);
            this.tsmiShowComment.Text = "Show Comment";
            this.tsmiShowComment.Click += new System.EventHandler(this.tsmiShowComment_Click);
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(88, 278);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(112, 20);
            this.tbComment.TabIndex = 27;
            // 
            // cbComment
            // 
            this.cbComment.AutoSize = true;
            this.cbComment.Location = new System.Drawing.Point(3, 280);
            this.cbComment.Name = "cbComment";
            this.cbComment.Size = new System.Drawing.Size(70, 17);
            this.cbComment.TabIndex = 26;
            this.cbComment.TabStop = false;
            this.cbComment.Text = "Comment";
            this.cbComment.UseVisualStyleBackColor = true;
            this.cbComment.CheckedChanged += new System.EventHandler(this.cbComment_CheckedChanged);
            // 
            // cmbLotMode
            // 
            this.cmbLotMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLotMode.FormattingEnabled = true;
            this.cmbLotMode.Items.AddRange(new object[] {
            "Constant",
            "Percent",
            "Cash"});
            this.cmbLotMode.Location = new System.Drawing.Point(80, 164);
            this.cmbLotMode.Name = "cmbLotMode";
            this.cmbLotMode.Size = new System.Drawing.Size(55, 21);
            this.cmbLotMode.TabIndex = 25;
            this.cmbLotMode.SelectedValueChanged += new System.EventHandler(this.cmbLotMode_SelectedValueChanged);
            // 
            // cbPreview
            // 
            this.cbPreview.AutoSize = true;
            this.cbPreview.Location = new System.Drawing.Point(3, 119);
            this.cbPreview.Name = "cbPreview";
            this.cbPreview.Size = new System.Drawing.Size(64, 17);
            this.cbPreview.TabIndex = 24;
            this.cbPreview.Text = "Preview";
            this.cbPreview.UseVisualStyleBackColor = true;
            // 
            // lblSumLots
            // 
            this.lblSumLots.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSumLots.Location = new System.Drawing.Point(105, 90);
            this.lblSumLots.Name = "lblSumLots";
            this.lblSumLots.Size = new System.Drawing.Size(97, 13);
            this.lblSumLots.TabIndex = 22;
            this.lblSumLots.Text = "0 (0)";
            this.lblSumLots.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tt.SetToolTip(this.lblSumLots, "Sum lots (nr of opened positions)");
            // 
            // cmbTP
            // 
            this.cmbTP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTP.FormattingEnabled = true;
            this.cmbTP.Items.AddRange(new object[] {
            "Points",
            "Price",
            "Cash"});
            this.cmbTP.Location = new System.Drawing.Point(141, 211);
            this.cmbTP.Name = "cmbTP";
            this.cmbTP.Size = new System.Drawing.Size(55, 21);
            this.cmbTP.TabIndex = 21;
            this.cmbTP.TabStop = false;
            this.cmbTP.SelectedValueChanged += new System.EventHandler(this.cmbTP_SelectedValueChanged);
            // 
            // cmbSL
            // 
            this.cmbSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSL.FormattingEnabled = true;
            this.cmbSL.Items.AddRange(new object[] {
            "Points",
            "Price",
            "Cash"});
            this.cmbSL.Location = new System.Drawing.Point(141, 188);
            this.cmbSL.Name = "cmbSL";
            this.cmbSL.Size = new System.Drawing.Size(55, 21);
            this.cmbSL.TabIndex = 20;
            this.cmbSL.TabStop = false;
            this.cmbSL.SelectedValueChanged += new System.EventHandler(this.cmbSL_SelectedValueChanged);
            // 
            // cmbPending
            // 
            this.cmbPending.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPending.FormattingEnabled = true;
            this.cmbPending.Items.AddRange(new object[] {
            "Points",
            "Price"});
            this.cmbPending.Location = new System.Drawing.Point(141, 140);
            this.cmbPending.Name = "cmbPending";
            this.cmbPending.Size = new System.Drawing.Size(55, 21);
            this.cmbPending.TabIndex = 19;
            this.cmbPending.TabStop = false;
            this.cmbPending.SelectedValueChanged += new System.EventHandler(this.cmbPending_SelectedValueChanged);
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = true;
            this.lblLot.Location = new System.Drawing.Point(3, 168);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(22, 13);
            this.lblLot.TabIndex = 18;
            this.lblLot.Text = "Lot";
            // 
            // nudRisk
            // 
            this.nudRisk.DecimalPlaces = 1;
            this.nudRisk.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudRisk.Location = new System.Drawing.Point(141, 165);
            this.nudRisk.Name = "nudRisk";
            this.nudRisk.Size = new System.Drawing.Size(55, 20);
            this.nudRisk.TabIndex = 17;
            // 
            // nudMaxSpread
            // 
            this.nudMaxSpread.Location = new System.Drawing.Point(88, 257);
            this.nudMaxSpread.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudMaxSpread.Name = "nudMaxSpread";
            this.nudMaxSpread.Size = new System.Drawing.Size(47, 20);
            this.nudMaxSpread.TabIndex = 23;
            // 
            // cbMaxSpread
            // 
            this.cbMaxSpread.AutoSize = true;
            this.cbMaxSpread.Location = new System.Drawing.Point(3, 257);
            this.cbMaxSpread.Name = "cbMaxSpread";
            this.cbMaxSpread.Size = new System.Drawing.Size(83, 17);
            this.cbMaxSpread.TabIndex = 14;
            this.cbMaxSpread.TabStop = false;
            this.cbMaxSpread.Text = "Max Spread";
            this.cbMaxSpread.UseVisualStyleBackColor = true;
            this.cbMaxSpread.CheckedChanged += new System.EventHandler(this.cbMaxSpread_CheckedChanged);
            // 
            // nudSlippage
            // 
            this.nudSlippage.Location = new System.Drawing.Point(88, 233);
            this.nudSlippage.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudSlippage.Name = "nudSlippage";
            this.nudSlippage.Size = new System.Drawing.Size(47, 20);
            this.nudSlippage.TabIndex = 22;
            // 
            // cbSlippage
            // 
            this.cbSlippage.AutoSize = true;
            this.cbSlippage.Location = new System.Drawing.Point(3, 234);
            this.cbSlippage.Name = "cbSlippage";
            this.cbSlippage.Size = new System.Drawing.Size(67, 17);
            this.cbSlippage.TabIndex = 12;
            this.cbSlippage.TabStop = false;
            this.cbSlippage.Text = "Slippage";
            this.cbSlippage.UseVisualStyleBackColor = true;
            this.cbSlippage.CheckedChanged += new System.EventHandler(this.cbSlippage_CheckedChanged);
            // 
            // nudTP
            // 
            this.nudTP.DecimalPlaces = 5;
            this.nudTP.Location = new System.Drawing.Point(70, 211);
            this.nudTP.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudTP.Name = "nudTP";
            this.nudTP.Size = new System.Drawing.Size(65, 20);
            this.nudTP.TabIndex = 21;
            // 
            // cbTP
            // 
            this.cbTP.AutoSize = true;
            this.cbTP.Location = new System.Drawing.Point(3, 211);
            this.cbTP.Name = "cbTP";
            this.cbTP.Size = new System.Drawing.Size(40, 17);
            this.cbTP.TabIndex = 10;
            this.cbTP.TabStop = false;
            this.cbTP.Text = "TP";
            this.cbTP.UseVisualStyleBackColor = true;
            this.cbTP.CheckedChanged += new System.EventHandler(this.cbTP_CheckedChanged);
            // 
            // nudSL
            // 
            this.nudSL.DecimalPlaces = 5;
            this.nudSL.Location = new System.Drawing.Point(70, 188);
            this.nudSL.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudSL.Name = "nudSL";
            this.nudSL.Size = new System.Drawing.Size(65, 20);
            this.nudSL.TabIndex = 19;
            // 
            // cbSL
            // 
            this.cbSL.AutoSize = true;
            this.cbSL.Location = new System.Drawing.Point(3, 188);
            this.cbSL.Name = "cbSL";
            this.cbSL.Size = new System.Drawing.Size(39, 17);
            this.cbSL.TabIndex = 8;
            this.cbSL.TabStop = false;
            this.cbSL.Text = "SL";
            this.cbSL.UseVisualStyleBackColor = true;
            this.cbSL.CheckedChanged += new System.EventHandler(this.cbSL_CheckedChanged);
            // 
            // nudLot
            // 
            this.nudLot.DecimalPlaces = 2;
            this.nudLot.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudLot.Location = new System.Drawing.Point(27, 165);
            this.nudLot.Name = "nudLot";
            this.nudLot.Size = new System.Drawing.Size(49, 20);
            this.nudLot.TabIndex = 7;
            // 
            // nudPending
            // 
            this.nudPending.DecimalPlaces = 5;
            this.nudPending.Location = new System.Drawing.Point(70, 142);
            this.nudPending.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudPending.Name = "nudPending";
            this.nudPending.Size = new System.Drawing.Size(65, 20);
            this.nudPending.TabIndex = 5;
            // 
            // cbPending
            // 
            this.cbPending.AutoSize = true;
            this.cbPending.Location = new System.Drawing.Point(3, 142);
            this.cbPending.Name = "cbPending";
            this.cbPending.Size = new System.Drawing.Size(65, 17);
            this.cbPending.TabIndex = 4;
            this.cbPending.TabStop = false;
            this.cbPending.Text = "Pending";
            this.cbPending.UseVisualStyleBackColor = true;
            this.cbPending.CheckedChanged += new System.EventHandler(this.cbPending_CheckedChanged);
            // 
            // lblSumPL
            // 
            this.lblSumPL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSumPL.Location = new System.Drawing.Point(3, 90);
            this.lblSumPL.Name = "lblSumPL";
            this.lblSumPL.Size = new System.Drawing.Size(97, 13);
            this.lblSumPL.TabIndex = 3;
            this.lblSumPL.Text = "0 (0)";
            this.lblSumPL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tt.SetToolTip(this.lblSumPL, "Profit in currency (in points)");
            // 
            // lblSpread
            // 
            this.lblSpread.BackColor = System.Drawing.Color.Transparent;
            this.lblSpread.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSpread.Location = new System.Drawing.Point(3, 4);
            this.lblSpread.Name = "lblSpread";
            this.lblSpread.Size = new System.Drawing.Size(199, 20);
            this.lblSpread.TabIndex = 2;
            this.lblSpread.Text = "12";
            this.lblSpread.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tt.SetToolTip(this.lblSpread, "Spread");
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.SpringGreen;
            this.btnBuy.Location = new System.Drawing.Point(105, 27);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(97, 60);
            this.btnBuy.TabIndex = 1;
            this.btnBuy.TabStop = false;
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.BackColor = System.Drawing.Color.Tomato;
            this.btnSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSell.Location = new System.Drawing.Point(3, 27);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(97, 60);
            this.btnSell.TabIndex = 0;
            this.btnSell.TabStop = false;
            this.btnSell.UseVisualStyleBackColor = false;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // tpBothSides
            // 
            this.tpBothSides.Controls.Add(this.cmbLotModeBuy);
            this.tpBothSides.Controls.Add(this.cmbLotModeSell);
            this.tpBothSides.Controls.Add(this.tbCommentBuy);
            this.tpBothSides.Controls.Add(this.tbCommentSell);
            this.tpBothSides.Controls.Add(this.cbCommentSell);
            this.tpBothSides.Controls.Add(this.cbCommentBuy);
            this.tpBothSides.Controls.Add(this.cbPreviewBuyTab2);
            this.tpBothSides.Controls.Add(this.cbPreviewSellTab2);
            this.tpBothSides.Controls.Add(this.btnOpenBoth);
            this.tpBothSides.Controls.Add(this.lblLotBuy);
            this.tpBothSides.Controls.Add(this.nudRiskBuy);
            this.tpBothSides.Controls.Add(this.nudMaxSpreadBuy);
            this.tpBothSides.Controls.Add(this.cbMaxSpreadBuy);
            this.tpBothSides.Controls.Add(this.nudSlippageBuy);
            this.tpBothSides.Controls.Add(this.cbSlippageBuy);
            this.tpBothSides.Controls.Add(this.nudTPBuy);
            this.tpBothSides.Controls.Add(this.cbTPBuy);
            this.tpBothSides.Controls.Add(this.nudSLBuy);
            this.tpBothSides.Controls.Add(this.cbSLBuy);
            this.tpBothSides.Controls.Add(this.nudLotBuy);
            this.tpBothSides.Controls.Add(this.nudPendingBuy);
            this.tpBothSides.Controls.Add(this.cbPendingBuy);
            this.tpBothSides.Controls.Add(this.lblSumLotsTab2);
            this.tpBothSides.Controls.Add(this.cmbTPTab2);
            this.tpBothSides.Controls.Add(this.cmbSLTab2);
            this.tpBothSides.Controls.Add(this.cmbPendingTab2);
            this.tpBothSides.Controls.Add(this.lblLotSell);
            this.tpBothSides.Controls.Add(this.nudRiskSell);
            this.tpBothSides.Controls.Add(this.nudMaxSpreadSell);
            this.tpBothSides.Controls.Add(this.cbMaxSpreadSell);
            this.tpBothSides.Controls.Add(this.nudSlippageSell);
            this.tpBothSides.Controls.Add(this.cbSlippageSell);
            this.tpBothSides.Controls.Add(this.nudTPSell);
            this.tpBothSides.Controls.Add(this.cbTPSell);
            this.tpBothSides.Controls.Add(this.nudSLSell);
            this.tpBothSides.Controls.Add(this.cbSLSell);
            this.tpBothSides.Controls.Add(this.nudLotSell);
            this.tpBothSides.Controls.Add(this.nudPendingSell);
            this.tpBothSides.Controls.Add(this.cbPendingSell);
            this.tpBothSides.Controls.Add(this.lblSumPLTab2);
            this.tpBothSides.Controls.Add(this.lblSpreadTab2);
            this.tpBothSides.Controls.Add(this.btnBuyTab2);
            this.tpBothSides.Controls.Add(this.btnSellTab2);
            this.tpBothSides.Location = new System.Drawing.Point(4, 22);
            this.tpBothSides.Name = "tpBothSides";
            this.tpBothSides.Padding = new System.Windows.Forms.Padding(3);
            this.tpBothSides.Size = new System.Drawing.Size(354, 362);
            this.tpBothSides.TabIndex = 0;
            this.tpBothSides.Text = "Both sides";
            this.tpBothSides.UseVisualStyleBackColor = true;
            this.tpBothSides.Click += new System.EventHandler(this.tpBothSides_Click);
            // 
            // cmbLotModeBuy
            // 
            this.cmbLotModeBuy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLotModeBuy.FormattingEnabled = true;
            this.cmbLotModeBuy.Items.AddRange(new object[] {
            "Constant",
            "Percent",
            "Cash"});
            this.cmbLotModeBuy.Location = new System.Drawing.Point(209, 197);
            this.cmbLotModeBuy.Name = "cmbLotModeBuy";
            this.cmbLotModeBuy.Size = new System.Drawing.Size(62, 21);
            this.cmbLotModeBuy.TabIndex = 84;
            this.cmbLotModeBuy.TabStop = false;
            this.cmbLotModeBuy.SelectedValueChanged += new System.EventHandler(this.cmbLotModeBuy_SelectedValueChanged);
            // 
            // cmbLotModeSell
            // 
            this.cmbLotModeSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLotModeSell.FormattingEnabled = true;
            this.cmbLotModeSell.Items.AddRange(new object[] {
            "Constant",
            "Percent",
            "Cash"});
            this.cmbLotModeSell.Location = new System.Drawing.Point(3, 197);
            this.cmbLotModeSell.Name = "cmbLotModeSell";
            this.cmbLotModeSell.Size = new System.Drawing.Size(62, 21);
            this.cmbLotModeSell.TabIndex = 83;
            this.cmbLotModeSell.TabStop = false;
            this.cmbLotModeSell.SelectedValueChanged += new System.EventHandler(this.cmbLotModeSell_SelectedValueChanged);
            // 
            // tbCommentBuy
            // 
            this.tbCommentBuy.Location = new System.Drawing.Point(292, 324);
            this.tbCommentBuy.Name = "tbCommentBuy";
            this.tbCommentBuy.Size = new System.Drawing.Size(47, 20);
            this.tbCommentBuy.TabIndex = 82;
            // 
            // tbCommentSell
            // 
            this.tbCommentSell.Location = new System.Drawing.Point(87, 324);
            this.tbCommentSell.Name = "tbCommentSell";
            this.tbCommentSell.Size = new System.Drawing.Size(47, 20);
            this.tbCommentSell.TabIndex = 81;
            // 
            // cbCommentSell
            // 
            this.cbCommentSell.AutoSize = true;
            this.cbCommentSell.Location = new System.Drawing.Point(3, 327);
            this.cbCommentSell.Name = "cbCommentSell";
            this.cbCommentSell.Size = new System.Drawing.Size(70, 17);
            this.cbCommentSell.TabIndex = 80;
            this.cbCommentSell.TabStop = false;
            this.cbCommentSell.Text = "Comment";
            this.cbCommentSell.UseVisualStyleBackColor = true;
            this.cbCommentSell.CheckedChanged += new System.EventHandler(this.cbCommentSell_CheckedChanged);
            // 
            // cbCommentBuy
            // 
            this.cbCommentBuy.AutoSize = true;
            this.cbCommentBuy.Location = new System.Drawing.Point(209, 327);
            this.cbCommentBuy.Name = "cbCommentBuy";
            this.cbCommentBuy.Size = new System.Drawing.Size(70, 17);
            this.cbCommentBuy.TabIndex = 79;
            this.cbCommentBuy.TabStop = false;
            this.cbCommentBuy.Text = "Comment";
            this.cbCommentBuy.UseVisualStyleBackColor = true;
            this.cbCommentBuy.CheckedChanged += new System.EventHandler(this.cbCommentBuy_CheckedChanged);
            // 
            // cbPreviewBuyTab2
            // 
            this.cbPreviewBuyTab2.AutoSize = true;
            this.cbPreviewBuyTab2.Location = new System.Drawing.Point(209, 119);
            this.cbPreviewBuyTab2.Name = "cbPreviewBuyTab2";
            this.cbPreviewBuyTab2.Size = new System.Drawing.Size(64, 17);
            this.cbPreviewBuyTab2.TabIndex = 78;
            this.cbPreviewBuyTab2.Text = "Preview";
            this.cbPreviewBuyTab2.UseVisualStyleBackColor = true;
            // 
            // cbPreviewSellTab2
            // 
            this.cbPreviewSellTab2.AutoSize = true;
            this.cbPreviewSellTab2.Location = new System.Drawing.Point(3, 119);
            this.cbPreviewSellTab2.Name = "cbPreviewSellTab2";
            this.cbPreviewSellTab2.Size = new System.Drawing.Size(64, 17);
            this.cbPreviewSellTab2.TabIndex = 77;
            this.cbPreviewSellTab2.Text = "Preview";
            this.cbPreviewSellTab2.UseVisualStyleBackColor = true;
            // 
            // btnOpenBoth
            // 
            this.btnOpenBoth.BackColor = System.Drawing.Color.Gold;
            this.btnOpenBoth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOpenBoth.Location = new System.Drawing.Point(124, 29);
            this.btnOpenBoth.Name = "btnOpenBoth";
            this.btnOpenBoth.Size = new System.Drawing.Size(97, 60);
            this.btnOpenBoth.TabIndex = 76;
            this.btnOpenBoth.TabStop = false;
            this.btnOpenBoth.Text = "Open Both";
            this.btnOpenBoth.UseVisualStyleBackColor = false;
            this.btnOpenBoth.Click += new System.EventHandler(this.btnOpenBoth_Click);
            // 
            // lblLotBuy
            // 
            this.lblLotBuy.AutoSize = true;
            this.lblLotBuy.Location = new System.Drawing.Point(226, 176);
            this.lblLotBuy.Name = "lblLotBuy";
            this.lblLotBuy.Size = new System.Drawing.Size(22, 13);
            this.lblLotBuy.TabIndex = 75;
            this.lblLotBuy.Text = "Lot";
            // 
            // nudRiskBuy
            // 
            this.nudRiskBuy.DecimalPlaces = 1;
            this.nudRiskBuy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudRiskBuy.Location = new System.Drawing.Point(289, 198);
            this.nudRiskBuy.Name = "nudRiskBuy";
            this.nudRiskBuy.Size = new System.Drawing.Size(49, 20);
            this.nudRiskBuy.TabIndex = 65;
            // 
            // nudMaxSpreadBuy
            // 
            this.nudMaxSpreadBuy.Location = new System.Drawing.Point(292, 302);
            this.nudMaxSpreadBuy.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudMaxSpreadBuy.Name = "nudMaxSpreadBuy";
            this.nudMaxSpreadBuy.Size = new System.Drawing.Size(47, 20);
            this.nudMaxSpreadBuy.TabIndex = 72;
            // 
            // cbMaxSpreadBuy
            // 
            this.cbMaxSpreadBuy.AutoSize = true;
            this.cbMaxSpreadBuy.Location = new System.Drawing.Point(209, 303);
            this.cbMaxSpreadBuy.Name = "cbMaxSpreadBuy";
            this.cbMaxSpreadBuy.Size = new System.Drawing.Size(83, 17);
            this.cbMaxSpreadBuy.TabIndex = 71;
            this.cbMaxSpreadBuy.TabStop = false;
            this.cbMaxSpreadBuy.Text = "Max Spread";
            this.cbMaxSpreadBuy.UseVisualStyleBackColor = true;
            this.cbMaxSpreadBuy.CheckedChanged += new System.EventHandler(this.cbMaxSpreadBuy_CheckedChanged);
            // 
            // nudSlippageBuy
            // 
            this.nudSlippageBuy.Location = new System.Drawing.Point(292, 280);
            this.nudSlippageBuy.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudSlippageBuy.Name = "nudSlippageBuy";
            this.nudSlippageBuy.Size = new System.Drawing.Size(47, 20);
            this.nudSlippageBuy.TabIndex = 70;
            // 
            // cbSlippageBuy
            // 
            this.cbSlippageBuy.AutoSize = true;
            this.cbSlippageBuy.Location = new System.Drawing.Point(209, 281);
            this.cbSlippageBuy.Name = "cbSlippageBuy";
            this.cbSlippageBuy.Size = new System.Drawing.Size(67, 17);
            this.cbSlippageBuy.TabIndex = 69;
            this.cbSlippageBuy.TabStop = false;
            this.cbSlippageBuy.Text = "Slippage";
            this.cbSlippageBuy.UseVisualStyleBackColor = true;
            this.cbSlippageBuy.CheckedChanged += new System.EventHandler(this.cbSlippageBuy_CheckedChanged);
            // 
            // nudTPBuy
            // 
            this.nudTPBuy.DecimalPlaces = 5;
            this.nudTPBuy.Location = new System.Drawing.Point(274, 258);
            this.nudTPBuy.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudTPBuy.Name = "nudTPBuy";
            this.nudTPBuy.Size = new System.Drawing.Size(65, 20);
            this.nudTPBuy.TabIndex = 68;
            // 
            // cbTPBuy
            // 
            this.cbTPBuy.AutoSize = true;
            this.cbTPBuy.Location = new System.Drawing.Point(209, 257);
            this.cbTPBuy.Name = "cbTPBuy";
            this.cbTPBuy.Size = new System.Drawing.Size(40, 17);
            this.cbTPBuy.TabIndex = 67;
            this.cbTPBuy.TabStop = false;
            this.cbTPBuy.Text = "TP";
            this.cbTPBuy.UseVisualStyleBackColor = true;
            this.cbTPBuy.CheckedChanged += new System.EventHandler(this.cbTPBuy_CheckedChanged);
            // 
            // nudSLBuy
            // 
            this.nudSLBuy.DecimalPlaces = 5;
            this.nudSLBuy.Location = new System.Drawing.Point(274, 231);
            this.nudSLBuy.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudSLBuy.Name = "nudSLBuy";
            this.nudSLBuy.Size = new System.Drawing.Size(65, 20);
            this.nudSLBuy.TabIndex = 66;
            // 
            // cbSLBuy
            // 
            this.cbSLBuy.AutoSize = true;
            this.cbSLBuy.Location = new System.Drawing.Point(209, 232);
            this.cbSLBuy.Name = "cbSLBuy";
            this.cbSLBuy.Size = new System.Drawing.Size(39, 17);
            this.cbSLBuy.TabIndex = 65;
            this.cbSLBuy.TabStop = false;
            this.cbSLBuy.Text = "SL";
            this.cbSLBuy.UseVisualStyleBackColor = true;
            this.cbSLBuy.CheckedChanged += new System.EventHandler(this.cbSLBuy_CheckedChanged);
            // 
            // nudLotBuy
            // 
            this.nudLotBuy.DecimalPlaces = 2;
            this.nudLotBuy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudLotBuy.Location = new System.Drawing.Point(290, 174);
            this.nudLotBuy.Name = "nudLotBuy";
            this.nudLotBuy.Size = new System.Drawing.Size(49, 20);
            this.nudLotBuy.TabIndex = 64;
            // 
            // nudPendingBuy
            // 
            this.nudPendingBuy.DecimalPlaces = 5;
            this.nudPendingBuy.Location = new System.Drawing.Point(274, 149);
            this.nudPendingBuy.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudPendingBuy.Name = "nudPendingBuy";
            this.nudPendingBuy.Size = new System.Drawing.Size(65, 20);
            this.nudPendingBuy.TabIndex = 63;
            // 
            // cbPendingBuy
            // 
            this.cbPendingBuy.AutoSize = true;
            this.cbPendingBuy.Location = new System.Drawing.Point(209, 150);
            this.cbPendingBuy.Name = "cbPendingBuy";
            this.cbPendingBuy.Size = new System.Drawing.Size(65, 17);
            this.cbPendingBuy.TabIndex = 62;
            this.cbPendingBuy.TabStop = false;
            this.cbPendingBuy.Text = "Pending";
            this.cbPendingBuy.UseVisualStyleBackColor = true;
            this.cbPendingBuy.CheckedChanged += new System.EventHandler(this.cbPendingBuy_CheckedChanged);
            // 
            // lblSumLotsTab2
            // 
            this.lblSumLotsTab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSumLotsTab2.Location = new System.Drawing.Point(174, 91);
            this.lblSumLotsTab2.Name = "lblSumLotsTab2";
            this.lblSumLotsTab2.Size = new System.Drawing.Size(161, 13);
            this.lblSumLotsTab2.TabIndex = 44;
            this.lblSumLotsTab2.Text = "0 (0)";
            this.lblSumLotsTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tt.SetToolTip(this.lblSumLotsTab2, "Sum lots (nr of opened positions)");
            // 
            // cmbTPTab2
            // 
            this.cmbTPTab2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTPTab2.FormattingEnabled = true;
            this.cmbTPTab2.Items.AddRange(new object[] {
            "Points",
            "Price",
            "Cash"});
            this.cmbTPTab2.Location = new System.Drawing.Point(139, 256);
            this.cmbTPTab2.Name = "cmbTPTab2";
            this.cmbTPTab2.Size = new System.Drawing.Size(62, 21);
            this.cmbTPTab2.TabIndex = 43;
            this.cmbTPTab2.TabStop = false;
            this.cmbTPTab2.SelectedIndexChanged += new System.EventHandler(this.cmbTPTab2_SelectedIndexChanged);
            // 
            // cmbSLTab2
            // 
            this.cmbSLTab2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSLTab2.FormattingEnabled = true;
            this.cmbSLTab2.Items.AddRange(new object[] {
            "Points",
            "Price",
            "Cash"});
            this.cmbSLTab2.Location = new System.Drawing.Point(139, 230);
            this.cmbSLTab2.Name = "cmbSLTab2";
            this.cmbSLTab2.Size = new System.Drawing.Size(62, 21);
            this.cmbSLTab2.TabIndex = 42;
            this.cmbSLTab2.TabStop = false;
            this.cmbSLTab2.SelectedValueChanged += new System.EventHandler(this.cmbSLTab2_SelectedValueChanged);
            // 
            // cmbPendingTab2
            // 
            this.cmbPendingTab2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPendingTab2.FormattingEnabled = true;
            this.cmbPendingTab2.Items.AddRange(new object[] {
            "Points",
            "Price"});
            this.cmbPendingTab2.Location = new System.Drawing.Point(139, 150);
            this.cmbPendingTab2.Name = "cmbPendingTab2";
            this.cmbPendingTab2.Size = new System.Drawing.Size(62, 21);
            this.cmbPendingTab2.TabIndex = 41;
            this.cmbPendingTab2.TabStop = false;
            this.cmbPendingTab2.SelectedValueChanged += new System.EventHandler(this.cmbPendingTab2_SelectedValueChanged);
            // 
            // lblLotSell
            // 
            this.lblLotSell.AutoSize = true;
            this.lblLotSell.Location = new System.Drawing.Point(22, 176);
            this.lblLotSell.Name = "lblLotSell";
            this.lblLotSell.Size = new System.Drawing.Size(22, 13);
            this.lblLotSell.TabIndex = 40;
            this.lblLotSell.Text = "Lot";
            // 
            // nudRiskSell
            // 
            this.nudRiskSell.DecimalPlaces = 1;
            this.nudRiskSell.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudRiskSell.Location = new System.Drawing.Point(85, 199);
            this.nudRiskSell.Name = "nudRiskSell";
            this.nudRiskSell.Size = new System.Drawing.Size(49, 20);
            this.nudRiskSell.TabIndex = 30;
            // 
            // nudMaxSpreadSell
            // 
            this.nudMaxSpreadSell.Location = new System.Drawing.Point(87, 304);
            this.nudMaxSpreadSell.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudMaxSpreadSell.Name = "nudMaxSpreadSell";
            this.nudMaxSpreadSell.Size = new System.Drawing.Size(47, 20);
            this.nudMaxSpreadSell.TabIndex = 37;
            // 
            // cbMaxSpreadSell
            // 
            this.cbMaxSpreadSell.AutoSize = true;
            this.cbMaxSpreadSell.Location = new System.Drawing.Point(3, 303);
            this.cbMaxSpreadSell.Name = "cbMaxSpreadSell";
            this.cbMaxSpreadSell.Size = new System.Drawing.Size(83, 17);
            this.cbMaxSpreadSell.TabIndex = 36;
            this.cbMaxSpreadSell.TabStop = false;
            this.cbMaxSpreadSell.Text = "Max Spread";
            this.cbMaxSpreadSell.UseVisualStyleBackColor = true;
            this.cbMaxSpreadSell.CheckedChanged += new System.EventHandler(this.cbMaxSpreadSell_CheckedChanged);
            // 
            // nudSlippageSell
            // 
            this.nudSlippageSell.Location = new System.Drawing.Point(87, 280);
            this.nudSlippageSell.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudSlippageSell.Name = "nudSlippageSell";
            this.nudSlippageSell.Size = new System.Drawing.Size(47, 20);
            this.nudSlippageSell.TabIndex = 35;
            // 
            // cbSlippageSell
            // 
            this.cbSlippageSell.AutoSize = true;
            this.cbSlippageSell.Location = new System.Drawing.Point(3, 281);
            this.cbSlippageSell.Name = "cbSlippageSell";
            this.cbSlippageSell.Size = new System.Drawing.Size(67, 17);
            this.cbSlippageSell.TabIndex = 34;
            this.cbSlippageSell.TabStop = false;
            this.cbSlippageSell.Text = "Slippage";
            this.cbSlippageSell.UseVisualStyleBackColor = true;
            this.cbSlippageSell.CheckedChanged += new System.EventHandler(this.cbSlippageSell_CheckedChanged);
            // 
            // nudTPSell
            // 
            this.nudTPSell.DecimalPlaces = 5;
            this.nudTPSell.Location = new System.Drawing.Point(69, 257);
            this.nudTPSell.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudTPSell.Name = "nudTPSell";
            this.nudTPSell.Size = new System.Drawing.Size(65, 20);
            this.nudTPSell.TabIndex = 33;
            // 
            // cbTPSell
            // 
            this.cbTPSell.AutoSize = true;
            this.cbTPSell.Location = new System.Drawing.Point(3, 259);
            this.cbTPSell.Name = "cbTPSell";
            this.cbTPSell.Size = new System.Drawing.Size(40, 17);
            this.cbTPSell.TabIndex = 32;
            this.cbTPSell.TabStop = false;
            this.cbTPSell.Text = "TP";
            this.cbTPSell.UseVisualStyleBackColor = true;
            this.cbTPSell.CheckedChanged += new System.EventHandler(this.cbTPSell_CheckedChanged);
            // 
            // nudSLSell
            // 
            this.nudSLSell.DecimalPlaces = 5;
            this.nudSLSell.Location = new System.Drawing.Point(69, 232);
            this.nudSLSell.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudSLSell.Name = "nudSLSell";
            this.nudSLSell.Size = new System.Drawing.Size(65, 20);
            this.nudSLSell.TabIndex = 31;
            // 
            // cbSLSell
            // 
            this.cbSLSell.AutoSize = true;
            this.cbSLSell.Location = new System.Drawing.Point(3, 236);
            this.cbSLSell.Name = "cbSLSell";
            this.cbSLSell.Size = new System.Drawing.Size(39, 17);
            this.cbSLSell.TabIndex = 30;
            this.cbSLSell.TabStop = false;
            this.cbSLSell.Text = "SL";
            this.cbSLSell.UseVisualStyleBackColor = true;
            this.cbSLSell.CheckedChanged += new System.EventHandler(this.cbSLSell_CheckedChanged);
            // 
            // nudLotSell
            // 
            this.nudLotSell.DecimalPlaces = 2;
            this.nudLotSell.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudLotSell.Location = new System.Drawing.Point(85, 174);
            this.nudLotSell.Name = "nudLotSell";
            this.nudLotSell.Size = new System.Drawing.Size(49, 20);
            this.nudLotSell.TabIndex = 29;
            // 
            // nudPendingSell
            // 
            this.nudPendingSell.DecimalPlaces = 5;
            this.nudPendingSell.Location = new System.Drawing.Point(69, 150);
            this.nudPendingSell.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudPendingSell.Name = "nudPendingSell";
            this.nudPendingSell.Size = new System.Drawing.Size(65, 20);
            this.nudPendingSell.TabIndex = 28;
            // 
            // cbPendingSell
            // 
            this.cbPendingSell.AutoSize = true;
            this.cbPendingSell.Location = new System.Drawing.Point(3, 152);
            this.cbPendingSell.Name = "cbPendingSell";
            this.cbPendingSell.Size = new System.Drawing.Size(65, 17);
            this.cbPendingSell.TabIndex = 27;
            this.cbPendingSell.TabStop = false;
            this.cbPendingSell.Text = "Pending";
            this.cbPendingSell.UseVisualStyleBackColor = true;
            this.cbPendingSell.CheckedChanged += new System.EventHandler(this.cbPendingSell_CheckedChanged);
            // 
            // lblSumPLTab2
            // 
            this.lblSumPLTab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSumPLTab2.Location = new System.Drawing.Point(8, 91);
            this.lblSumPLTab2.Name = "lblSumPLTab2";
            this.lblSumPLTab2.Size = new System.Drawing.Size(160, 13);
            this.lblSumPLTab2.TabIndex = 26;
            this.lblSumPLTab2.Text = "0 (0)";
            this.lblSumPLTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tt.SetToolTip(this.lblSumPLTab2, "Profit in currency (in points)");
            // 
            // lblSpreadTab2
            // 
            this.lblSpreadTab2.BackColor = System.Drawing.Color.Transparent;
            this.lblSpreadTab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSpreadTab2.Location = new System.Drawing.Point(7, 5);
            this.lblSpreadTab2.Name = "lblSpreadTab2";
            this.lblSpreadTab2.Size = new System.Drawing.Size(328, 20);
            this.lblSpreadTab2.TabIndex = 25;
            this.lblSpreadTab2.Text = "12";
            this.lblSpreadTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tt.SetToolTip(this.lblSpreadTab2, "Spread");
            // 
            // btnBuyTab2
            // 
            this.btnBuyTab2.BackColor = System.Drawing.Color.SpringGreen;
            this.btnBuyTab2.Location = new System.Drawing.Point(241, 29);
            this.btnBuyTab2.Name = "btnBuyTab2";
            this.btnBuyTab2.Size = new System.Drawing.Size(97, 60);
            this.btnBuyTab2.TabIndex = 24;
            this.btnBuyTab2.TabStop = false;
            this.btnBuyTab2.UseVisualStyleBackColor = false;
            this.btnBuyTab2.Click += new System.EventHandler(this.btnBuyTab2_Click);
            // 
            // btnSellTab2
            // 
            this.btnSellTab2.BackColor = System.Drawing.Color.Tomato;
            this.btnSellTab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSellTab2.Location = new System.Drawing.Point(7, 28);
            this.btnSellTab2.Name = "btnSellTab2";
            this.btnSellTab2.Size = new System.Drawing.Size(97, 60);
            this.btnSellTab2.TabIndex = 23;
            this.btnSellTab2.TabStop = false;
            this.btnSellTab2.UseVisualStyleBackColor = false;
            this.btnSellTab2.Click += new System.EventHandler(this.btnSellTab2_Click);
            // 
            // btnScreenshot
            // 
            this.btnScreenshot.FlatAppearance.BorderSize = 0;
            this.btnScreenshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScreenshot.Location = new System.Drawing.Point(145, 0);
            this.btnScreenshot.Name = "btnScreenshot";
            this.btnScreenshot.Size = new System.Drawing.Size(73, 23);
            this.btnScreenshot.TabIndex = 24;
            this.btnScreenshot.Text = "Screenshot";
            this.btnScreenshot.UseVisualStyleBackColor = true;
            this.btnScreenshot.Click += new System.EventHandler(this.btnScreenshot_Click);
            // 
            // btnClosePendingBuy
            // 
            this.btnClosePendingBuy.Location = new System.Drawing.Point(114, 448);
            this.btnClosePendingBuy.Name = "btnClosePendingBuy";
            this.btnClosePendingBuy.Size = new System.Drawing.Size(90, 23);
            this.btnClosePendingBuy.TabIndex = 29;
            this.btnClosePendingBuy.TabStop = false;
            this.btnClosePendingBuy.Text = "Close Pending L";
            this.btnClosePendingBuy.UseVisualStyleBackColor = true;
            this.btnClosePendingBuy.Click += new System.EventHandler(this.btnClosePendingBuy_Click);
            // 
            // btnClosePendingSell
            // 
            this.btnClosePendingSell.Location = new System.Drawing.Point(16, 448);
            this.btnClosePendingSell.Name = "btnClosePendingSell";
            this.btnClosePendingSell.Size = new System.Drawing.Size(92, 23);
            this.btnClosePendingSell.TabIndex = 28;
            this.btnClosePendingSell.TabStop = false;
            this.btnClosePendingSell.Text = "Close Pending S";
            this.btnClosePendingSell.UseVisualStyleBackColor = true;
            this.btnClosePendingSell.Click += new System.EventHandler(this.btnClosePendingSell_Click);
            // 
            // btnCloseBuy
            // 
            this.btnCloseBuy.Location = new System.Drawing.Point(114, 419);
            this.btnCloseBuy.Name = "btnCloseBuy";
            this.btnCloseBuy.Size = new System.Drawing.Size(90, 23);
            this.btnCloseBuy.TabIndex = 27;
            this.btnCloseBuy.TabStop = false;
            this.btnCloseBuy.Text = "Close Longs";
            this.btnCloseBuy.UseVisualStyleBackColor = true;
            this.btnCloseBuy.Click += new System.EventHandler(this.btnCloseBuy_Click);
            // 
            // btnCloseSell
            // 
            this.btnCloseSell.Location = new System.Drawing.Point(16, 419);
            this.btnCloseSell.Name = "btnCloseSell";
            this.btnCloseSell.Size = new System.Drawing.Size(92, 23);
            this.btnCloseSell.TabIndex = 26;
            this.btnCloseSell.TabStop = false;
            this.btnCloseSell.Text = "Close Shorts";
            this.btnCloseSell.UseVisualStyleBackColor = true;
            this.btnCloseSell.Click += new System.EventHandler(this.btnCloseSell_Click);
            // 
            // btnCloseAll
            // 
            this.btnCloseAll.Location = new System.Drawing.Point(14, 477);
            this.btnCloseAll.Name = "btnCloseAll";
            this.btnCloseAll.Size = new System.Drawing.Size(190, 36);
            this.btnCloseAll.TabIndex = 30;
            this.btnCloseAll.TabStop = false;
            this.btnCloseAll.Text = "Close All";
            this.btnCloseAll.UseVisualStyleBackColor = true;
            this.btnCloseAll.Click += new System.EventHandler(this.btnCloseAll_Click);
            // 
            // lblLastTick
            // 
            this.lblLastTick.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLastTick.Location = new System.Drawing.Point(146, 521);
            this.lblLastTick.Name = "lblLastTick";
            this.lblLastTick.Size = new System.Drawing.Size(63, 15);
            this.lblLastTick.TabIndex = 31;
            this.lblLastTick.Text = "00:00:00";
            // 
            // cbAlwaysOnTop
            // 
            this.cbAlwaysOnTop.AutoSize = true;
            this.cbAlwaysOnTop.Checked = true;
            this.cbAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAlwaysOnTop.Location = new System.Drawing.Point(14, 519);
            this.cbAlwaysOnTop.Name = "cbAlwaysOnTop";
            this.cbAlwaysOnTop.Size = new System.Drawing.Size(58, 17);
            this.cbAlwaysOnTop.TabIndex = 32;
            this.cbAlwaysOnTop.TabStop = false;
            this.cbAlwaysOnTop.Text = "On top";
            this.cbAlwaysOnTop.UseVisualStyleBackColor = true;
            this.cbAlwaysOnTop.CheckedChanged += new System.EventHandler(this.cbAlwaysOnTop_CheckedChanged);
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(9, 543);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(69, 13);
            this.lblSpeed.TabIndex = 35;
            this.lblSpeed.Text = "Tester speed";
            // 
            // tbSpeed
            // 
            this.tbSpeed.Location = new System.Drawing.Point(81, 539);
            this.tbSpeed.Name = "tbSpeed";
            this.tbSpeed.Size = new System.Drawing.Size(130, 45);
            this.tbSpeed.TabIndex = 36;
            this.tbSpeed.TabStop = false;
            this.tbSpeed.Value = 5;
            // 
            // cmsMain
            // 
            this.cmsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showClosePendingcmsMain,
            this.showCloseMarketcmsMain,
            this.showCloseAllcmsMain,
            this.showAlwaysOnTopcmsMain,
            this.showTesterSpeedcmsMain});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(186, 114);
            // 
            // showClosePendingcmsMain
            // 
            this.showClosePendingcmsMain.Name = "showClosePendingcmsMain";
            this.showClosePendingcmsMain.Size = new System.Drawing.Size(185, 22);
            this.showClosePendingcmsMain.Text = "Show Close Pending";
            this.showClosePendingcmsMain.Click += new System.EventHandler(this.showClosePendingcmsMain_Click);
            // 
            // showCloseMarketcmsMain
            // 
            this.showCloseMarketcmsMain.Name = "showCloseMarketcmsMain";
            this.showCloseMarketcmsMain.Size = new System.Drawing.Size(185, 22);
            this.showCloseMarketcmsMain.Text = "Show Close Market";
            this.showCloseMarketcmsMain.Click += new System.EventHandler(this.showCloseMarketcmsMain_Click);
            // 
            // showCloseAllcmsMain
            // 
            this.showCloseAllcmsMain.Name = "showCloseAllcmsMain";
            this.showCloseAllcmsMain.Size = new System.Drawing.Size(185, 22);
            this.showCloseAllcmsMain.Text = "Show Close All";
            this.showCloseAllcmsMain.Click += new System.EventHandler(this.showCloseAllcmsMain_Click);
            // 
            // showAlwaysOnTopcmsMain
            // 
            this.showAlwaysOnTopcmsMain.Name = "showAlwaysOnTopcmsMain";
            this.showAlwaysOnTopcmsMain.Size = new System.Drawing.Size(185, 22);
            this.showAlwaysOnTopcmsMain.Text = "Show Always On Top";
            this.showAlwaysOnTopcmsMain.Click += new System.EventHandler(this.showAlwaysOnTopcmsMain_Click);
            // 
            // showTesterSpeedcmsMain
            // 
            this.showTesterSpeedcmsMain.Name = "showTesterSpeedcmsMain";
            this.showTesterSpeedcmsMain.Size = new System.Drawing.Size(185, 22);
            this.showTesterSpeedcmsMain.Text = "Show  Tester Speed";
            this.showTesterSpeedcmsMain.Click += new System.EventHandler(this.showTesterSpeedcmsMain_Click);
            // 
            // btnView
            // 
            this.btnView.ContextMenuStrip = this.cmsMain;
            this.btnView.FlatAppearance.BorderSize = 0;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Location = new System.Drawing.Point(0, 0);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(50, 23);
            this.btnView.TabIndex = 37;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnTools
            // 
            this.btnTools.FlatAppearance.BorderSize = 0;
            this.btnTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTools.Location = new System.Drawing.Point(50, 0);
            this.btnTools.Name = "btnTools";
            this.btnTools.Size = new System.Drawing.Size(50, 23);
            this.btnTools.TabIndex = 38;
            this.btnTools.Text = "Tools";
            this.btnTools.UseVisualStyleBackColor = true;
            this.btnTools.Click += new System.EventHandler(this.btnTools_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Location = new System.Drawing.Point(100, 0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(50, 23);
            this.btnHelp.TabIndex = 39;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cmsTools
            // 
            this.cmsTools.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.orderTableToolStripMenuItem,
            this.tradeOptionsToolStripMenuItem,
            this.presetsToolStripMenuItem});
            this.cmsTools.Name = "cmsTools";
            this.cmsTools.Size = new System.Drawing.Size(149, 70);
            // 
            // orderTableToolStripMenuItem
            // 
            this.orderTableToolStripMenuItem.Name = "orderTableToolStripMenuItem";
            this.orderTableToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.orderTableToolStripMenuItem.Text = "Order Table";
            this.orderTableToolStripMenuItem.Click += new System.EventHandler(this.orderTableToolStripMenuItem_Click);
            // 
            // tradeOptionsToolStripMenuItem
            // 
            this.tradeOptionsToolStripMenuItem.Name = "tradeOptionsToolStripMenuItem";
            this.tradeOptionsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.tradeOptionsToolStripMenuItem.Text = "Trade Options";
            this.tradeOptionsToolStripMenuItem.Click += new System.EventHandler(this.tradeOptionsToolStripMenuItem_Click);
            // 
            // presetsToolStripMenuItem
            // 
            this.presetsToolStripMenuItem.Name = "presetsToolStripMenuItem";
            this.presetsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.presetsToolStripMenuItem.Text = "Presets";
            this.presetsToolStripMenuItem.Click += new System.EventHandler(this.presetsToolStripMenuItem_Click);
            // 
            // cmsHelp
            // 
            this.cmsHelp.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManualToolStripMenuItem,
            this.sampleVideoToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.cmsHelp.Name = "cmsHelp";
            this.cmsHelp.Size = new System.Drawing.Size(147, 70);
            // 
            // userManualToolStripMenuItem
            // 
            this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
            this.userManualToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.userManualToolStripMenuItem.Text = "User Manual";
            this.userManualToolStripMenuItem.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);
            // 
            // sampleVideoToolStripMenuItem
            // 
            this.sampleVideoToolStripMenuItem.Name = "sampleVideoToolStripMenuItem";
            this.sampleVideoToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.sampleVideoToolStripMenuItem.Text = "Sample Video";
            this.sampleVideoToolStripMenuItem.Click += new System.EventHandler(this.sampleVideoToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // cbPin
            // 
            this.cbPin.AutoSize = true;
            this.cbPin.Checked = true;
            this.cbPin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPin.Location = new System.Drawing.Point(74, 519);
            this.cbPin.Name = "cbPin";
            this.cbPin.Size = new System.Drawing.Size(41, 17);
            this.cbPin.TabIndex = 40;
            this.cbPin.Text = "Pin";
            this.cbPin.UseVisualStyleBackColor = true;
            this.cbPin.CheckedChanged += new System.EventHandler(this.cbPin_CheckedChanged);
            // 
            // frmMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 564);
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.cbPin);
            this.Controls.Add(this.btnScreenshot);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnTools);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.tbSpeed);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.cbAlwaysOnTop);
            this.Controls.Add(this.lblLastTick);
            this.Controls.Add(this.btnCloseAll);
            this.Controls.Add(this.btnClosePendingBuy);
            this.Controls.Add(this.btnClosePendingSell);
            this.Controls.Add(this.btnCloseBuy);
            this.Controls.Add(this.btnCloseSell);
            this.Controls.Add(this.tcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMainForm";
            this.Text = "MainForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainForm_FormClosing);
            this.Load += new System.EventHandler(this.frmMainForm_Load);
            this.Click += new System.EventHandler(this.frmMainForm_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainForm_KeyDown);
            this.tcMain.ResumeLayout(false);
            this.cmsTab2.ResumeLayout(false);
            this.tpDefault.ResumeLayout(false);
            this.tpDefault.PerformLayout();
            this.cmsTab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudRisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlippage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPending)).EndInit();
            this.tpBothSides.ResumeLayout(false);
            this.tpBothSides.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRiskBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSpreadBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlippageBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTPBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSLBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLotBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPendingBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRiskSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSpreadSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlippageSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTPSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSLSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLotSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPendingSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeed)).EndInit();
            this.cmsMain.ResumeLayout(false);
            this.cmsTools.ResumeLayout(false);
            this.cmsHelp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
}
}
