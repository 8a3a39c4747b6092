namespace VeltaLor
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.dataGridViewNumericUpDownColumn1 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn2 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tpTimeSettings = new System.Windows.Forms.TabPage();
            this.mtbOpenSellHour = new System.Windows.Forms.MaskedTextBox();
            this.mtbOpenBuyHour = new System.Windows.Forms.MaskedTextBox();
            this.mtbCloseOrdersHour = new System.Windows.Forms.MaskedTextBox();
            this.dtpOpenSellDay = new System.Windows.Forms.DateTimePicker();
            this.cbTimeOpenSell = new System.Windows.Forms.CheckBox();
            this.dtpOpenBuyDay = new System.Windows.Forms.DateTimePicker();
            this.cbTimeOpenBuy = new System.Windows.Forms.CheckBox();
            this.dtpCloseOrdersDay = new System.Windows.Forms.DateTimePicker();
            this.cbCloseOrders = new System.Windows.Forms.CheckBox();
            this.tpShortcuts = new System.Windows.Forms.TabPage();
            this.cbScreenshot = new System.Windows.Forms.CheckBox();
            this.tbScreenshot = new System.Windows.Forms.TextBox();
            this.cmbScreenshot = new System.Windows.Forms.ComboBox();
            this.cbClosePendingSell = new System.Windows.Forms.CheckBox();
            this.cbClosePendingBuy = new System.Windows.Forms.CheckBox();
            this.cbCloseOpenSell = new System.Windows.Forms.CheckBox();
            this.cbCloseOpenBuy = new System.Windows.Forms.CheckBox();
            this.cbCloseAll = new System.Windows.Forms.CheckBox();
            this.cbOpenSell = new System.Windows.Forms.CheckBox();
            this.cbOpenBuy = new System.Windows.Forms.CheckBox();
            this.cbUseShortcuts = new System.Windows.Forms.CheckBox();
            this.tbClosePendingSell = new System.Windows.Forms.TextBox();
            this.tbClosePendingBuy = new System.Windows.Forms.TextBox();
            this.tbCloseOpenSell = new System.Windows.Forms.TextBox();
            this.tbCloseOpenBuy = new System.Windows.Forms.TextBox();
            this.tbCloseAll = new System.Windows.Forms.TextBox();
            this.tbOpenSell = new System.Windows.Forms.TextBox();
            this.tbOpenBuy = new System.Windows.Forms.TextBox();
            this.cmbClosePendingSell = new System.Windows.Forms.ComboBox();
            this.cmbClosePendingBuy = new System.Windows.Forms.ComboBox();
            this.cmbCloseOpenSell = new System.Windows.Forms.ComboBox();
            this.cmbCloseOpenBuy = new System.Windows.Forms.ComboBox();
            this.cmbCloseAll = new System.Windows.Forms.ComboBox();
            this.cmbOpenSell = new System.Windows.Forms.ComboBox();
            this.cmbOpenBuy = new System.Windows.Forms.ComboBox();
            this.tpPartialClose = new System.Windows.Forms.TabPage();
            this.dgvPartialClose = new System.Windows.Forms.DataGridView();
            this.use = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.points = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.percent = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.SLTP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSLManagement = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbGlobalSL = new System.Windows.Forms.CheckBox();
            this.cbGlobalTP = new System.Windows.Forms.CheckBox();
            this.nudGlobalSL = new System.Windows.Forms.NumericUpDown();
            this.nudGlobalTP = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbBreakEven = new System.Windows.Forms.CheckBox();
            this.nudBreakEvenStart = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudBreakEvenDistance = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudTrailingStep = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudTrailingDistance = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudTrailingStart = new System.Windows.Forms.NumericUpDown();
            this.cbTrailingStop = new System.Windows.Forms.CheckBox();
            this.tbOptions = new System.Windows.Forms.TabControl();
            this.tpInfo = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbOneClick = new System.Windows.Forms.CheckBox();
            this.cbExecutionInfo = new System.Windows.Forms.CheckBox();
            this.cbErrorInfo = new System.Windows.Forms.CheckBox();
            this.gbScreenshot = new System.Windows.Forms.GroupBox();
            this.tbScreenshotFolderName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnChooseScreenshotFolder = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tbScreenshotName = new System.Windows.Forms.TextBox();
            this.rbScreenshotWindow = new System.Windows.Forms.RadioButton();
            this.rbScreenshotChart = new System.Windows.Forms.RadioButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cbConvertCFD = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tpTimeSettings.SuspendLayout();
            this.tpShortcuts.SuspendLayout();
            this.tpPartialClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartialClose)).BeginInit();
            this.tpSLManagement.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlobalSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlobalTP)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBreakEvenStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBreakEvenDistance)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrailingStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrailingDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrailingStart)).BeginInit();
            this.tbOptions.SuspendLayout();
            this.tpInfo.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbScreenshot.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewNumericUpDownColumn1
            // 
            this.dataGridViewNumericUpDownColumn1.HeaderText = "Points";
            this.dataGridViewNumericUpDownColumn1.Name = "dataGridViewNumericUpDownColumn1";
            this.dataGridViewNumericUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumericUpDownColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewNumericUpDownColumn2
            // 
            this.dataGridViewNumericUpDownColumn2.HeaderText = "Percent";
            this.dataGridViewNumericUpDownColumn2.Name = "dataGridViewNumericUpDownColumn2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 374);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(318, 33);
            this.panel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(88, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(4, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Ok";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tpTimeSettings
            // 
            this.tpTimeSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tpTimeSettings.Controls.Add(this.mtbOpenSellHour);
            this.tpTimeSettings.Controls.Add(this.mtbOpenBuyHour);
            this.tpTimeSettings.Controls.Add(this.mtbCloseOrdersHour);
            this.tpTimeSettings.Controls.Add(this.dtpOpenSellDay);
            this.tpTimeSettings.Controls.Add(this.cbTimeOpenSell);
            this.tpTimeSettings.Controls.Add(this.dtpOpenBuyDay);
            this.tpTimeSettings.Controls.Add(this.cbTimeOpenBuy);
            this.tpTimeSettings.Controls.Add(this.dtpCloseOrdersDay);
            this.tpTimeSettings.Controls.Add(this.cbCloseOrders);
            this.tpTimeSettings.Location = new System.Drawing.Point(4, 22);
            this.tpTimeSettings.Name = "tpTimeSettings";
            this.tpTimeSettings.Size = new System.Drawing.Size(310, 381);
            this.tpTimeSettings.TabIndex = 4;
            this.tpTimeSettings.Text = "Time ";
            // 
            // mtbOpenSellHour
            // 
            this.mtbOpenSellHour.Enabled = false;
            this.mtbOpenSellHour.Location = new System.Drawing.Point(159, 169);
            this.mtbOpenSellHour.Mask = "00:00:00";
            this.mtbOpenSellHour.Name = "mtbOpenSellHour";
            this.mtbOpenSellHour.Size = new System.Drawing.Size(61, 20);
            this.mtbOpenSellHour.TabIndex = 12;
            this.mtbOpenSellHour.Validating += new System.ComponentModel.CancelEventHandler(this.mtbOpenSellHour_Validating);
            // 
            // mtbOpenBuyHour
            // 
            this.mtbOpenBuyHour.Enabled = false;
            this.mtbOpenBuyHour.Location = new System.Drawing.Point(159, 102);
            this.mtbOpenBuyHour.Mask = "00:00:00";
            this.mtbOpenBuyHour.Name = "mtbOpenBuyHour";
            this.mtbOpenBuyHour.Size = new System.Drawing.Size(61, 20);
            this.mtbOpenBuyHour.TabIndex = 11;
            this.mtbOpenBuyHour.Validating += new System.ComponentModel.CancelEventHandler(this.mtbOpenBuyHour_Validating);
            // 
            // mtbCloseOrdersHour
            // 
            this.mtbCloseOrdersHour.Enabled = false;
            this.mtbCloseOrdersHour.Location = new System.Drawing.Point(159, 35);
            this.mtbCloseOrdersHour.Mask = "00:00:00";
            this.mtbCloseOrdersHour.Name = "mtbCloseOrdersHour";
            this.mtbCloseOrdersHour.Size = new System.Drawing.Size(61, 20);
            this.mtbCloseOrdersHour.TabIndex = 10;
            this.mtbCloseOrdersHour.Validating += new System.ComponentModel.CancelEventHandler(this.mtbCloseOrdersHour_Validating);
            // 
            // dtpOpenSellDay
            // 
            this.dtpOpenSellDay.Enabled = false;
            this.dtpOpenSellDay.Location = new System.Drawing.Point(20, 169);
            this.dtpOpenSellDay.Name = "dtpOpenSellDay";
            this.dtpOpenSellDay.Size = new System.Drawing.Size(132, 20);
            this.dtpOpenSellDay.TabIndex = 7;
            this.dtpOpenSellDay.TabStop = false;
            // 
            // cbTimeOpenSell
            // 
            this.cbTimeOpenSell.AutoSize = true;
            this.cbTimeOpenSell.Location = new System.Drawing.Point(20, 146);
            this.cbTimeOpenSell.Name = "cbTimeOpenSell";
            this.cbTimeOpenSell.Size = new System.Drawing.Size(72, 17);
            this.cbTimeOpenSell.TabIndex = 6;
            this.cbTimeOpenSell.TabStop = false;
            this.cbTimeOpenSell.Text = "Open Sell";
            this.cbTimeOpenSell.UseVisualStyleBackColor = true;
            this.cbTimeOpenSell.CheckedChanged += new System.EventHandler(this.cbTimeOpenSell_CheckedChanged);
            // 
            // dtpOpenBuyDay
            // 
            this.dtpOpenBuyDay.Enabled = false;
            this.dtpOpenBuyDay.Location = new System.Drawing.Point(20, 102);
            this.dtpOpenBuyDay.Name = "dtpOpenBuyDay";
            this.dtpOpenBuyDay.Size = new System.Drawing.Size(132, 20);
            this.dtpOpenBuyDay.TabIndex = 4;
            this.dtpOpenBuyDay.TabStop = false;
            // 
            // cbTimeOpenBuy
            // 
            this.cbTimeOpenBuy.AutoSize = true;
            this.cbTimeOpenBuy.Location = new System.Drawing.Point(20, 79);
            this.cbTimeOpenBuy.Name = "cbTimeOpenBuy";
            this.cbTimeOpenBuy.Size = new System.Drawing.Size(73, 17);
            this.cbTimeOpenBuy.TabIndex = 3;
            this.cbTimeOpenBuy.TabStop = false;
            this.cbTimeOpenBuy.Text = "Open Buy";
            this.cbTimeOpenBuy.UseVisualStyleBackColor = true;
            this.cbTimeOpenBuy.CheckedChanged += new System.EventHandler(this.cbTimeOpenBuy_CheckedChanged);
            // 
            // dtpCloseOrdersDay
            // 
            this.dtpCloseOrdersDay.Enabled = false;
            this.dtpCloseOrdersDay.Location = new System.Drawing.Point(20, 35);
            this.dtpCloseOrdersDay.Name = "dtpCloseOrdersDay";
            this.dtpCloseOrdersDay.Size = new System.Drawing.Size(132, 20);
            this.dtpCloseOrdersDay.TabIndex = 1;
            this.dtpCloseOrdersDay.TabStop = false;
            // 
            // cbCloseOrders
            // 
            this.cbCloseOrders.AutoSize = true;
            this.cbCloseOrders.Location = new System.Drawing.Point(20, 12);
            this.cbCloseOrders.Name = "cbCloseOrders";
            this.cbCloseOrders.Size = new System.Drawing.Size(84, 17);
            this.cbCloseOrders.TabIndex = 0;
            this.cbCloseOrders.TabStop = false;
            this.cbCloseOrders.Text = "Close orders";
            this.cbCloseOrders.UseVisualStyleBackColor = true;
            this.cbCloseOrders.CheckedChanged += new System.EventHandler(this.cbCloseOrders_CheckedChanged);
            // 
            // tpShortcuts
            // 
            this.tpShortcuts.BackColor = System.Drawing.SystemColors.Control;
            this.tpShortcuts.Controls.Add(this.cbScreenshot);
            this.tpShortcuts.Controls.Add(this.tbScreenshot);
            this.tpShortcuts.Controls.Add(this.cmbScreenshot);
            this.tpShortcuts.Controls.Add(this.cbClosePendingSell);
            this.tpShortcuts.Controls.Add(this.cbClosePendingBuy);
            this.tpShortcuts.Controls.Add(this.cbCloseOpenSell);
            this.tpShortcuts.Controls.Add(this.cbCloseOpenBuy);
            this.tpShortcuts.Controls.Add(this.cbCloseAll);
            this.tpShortcuts.Controls.Add(this.cbOpenSell);
            this.tpShortcuts.Controls.Add(this.cbOpenBuy);
            this.tpShortcuts.Controls.Add(this.cbUseShortcuts);
            this.tpShortcuts.Controls.Add(this.tbClosePendingSell);
            this.tpShortcuts.Controls.Add(this.tbClosePendingBuy);
            this.tpShortcuts.Controls.Add(this.tbCloseOpenSell);
            this.tpShortcuts.Controls.Add(this.tbCloseOpenBuy);
            this.tpShortcuts.Controls.Add(this.tbCloseAll);
            this.tpShortcuts.Controls.Add(this.tbOpenSell);
            this.tpShortcuts.Controls.Add(this.tbOpenBuy);
            this.tpShortcuts.Controls.Add(this.cmbClosePendingSell);
            this.tpShortcuts.Controls.Add(this.cmbClosePendingBuy);
            this.tpShortcuts.Controls.Add(this.cmbCloseOpenSell);
            this.tpShortcuts.Controls.Add(this.cmbCloseOpenBuy);
            this.tpShortcuts.Controls.Add(this.cmbCloseAll);
            this.tpShortcuts.Controls.Add(this.cmbOpenSell);
            this.tpShortcuts.Controls.Add(this.cmbOpenBuy);
            this.tpShortcuts.Location = new System.Drawing.Point(4, 22);
            this.tpShortcuts.Name = "tpShortcuts";
            this.tpShortcuts.Padding = new System.Windows.Forms.Padding(3);
            this.tpShortcuts.Size = new System.Drawing.Size(310, 381);
            this.tpShortcuts.TabIndex = 2;
            this.tpShortcuts.Text = "Shortcuts";
            // 
            // cbScreenshot
            // 
            this.cbScreenshot.AutoSize = true;
            this.cbScreenshot.Location = new System.Drawing.Point(20, 263);
            this.cbScreenshot.Name = "cbScreenshot";
            this.cbScreenshot.Size = new System.Drawing.Size(108, 17);
            this.cbScreenshot.TabIndex = 35;
            this.cbScreenshot.TabStop = false;
            this.cbScreenshot.Text = "Make screenshot";
            this.cbScreenshot.UseVisualStyleBackColor = true;
            // 
            // tbScreenshot
            // 
            this.tbScreenshot.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbScreenshot.Location = new System.Drawing.Point(265, 261);
            this.tbScreenshot.MaxLength = 3;
            this.tbScreenshot.Name = "tbScreenshot";
            this.tbScreenshot.Size = new System.Drawing.Size(34, 20);
            this.tbScreenshot.TabIndex = 34;
            // 
            // cmbScreenshot
            // 
            this.cmbScreenshot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScreenshot.FormattingEnabled = true;
            this.cmbScreenshot.Items.AddRange(new object[] {
            "NONE",
            "ALT",
            "CTRL",
            "SHIFT",
            "CTRL+SHIFT"});
            this.cmbScreenshot.Location = new System.Drawing.Point(144, 261);
            this.cmbScreenshot.Name = "cmbScreenshot";
            this.cmbScreenshot.Size = new System.Drawing.Size(115, 21);
            this.cmbScreenshot.TabIndex = 33;
            this.cmbScreenshot.TabStop = false;
            // 
            // cbClosePendingSell
            // 
            this.cbClosePendingSell.AutoSize = true;
            this.cbClosePendingSell.Location = new System.Drawing.Point(20, 236);
            this.cbClosePendingSell.Name = "cbClosePendingSell";
            this.cbClosePendingSell.Size = new System.Drawing.Size(114, 17);
            this.cbClosePendingSell.TabIndex = 32;
            this.cbClosePendingSell.TabStop = false;
            this.cbClosePendingSell.Text = "Close Pending Sell";
            this.cbClosePendingSell.UseVisualStyleBackColor = true;
            // 
            // cbClosePendingBuy
            // 
            this.cbClosePendingBuy.AutoSize = true;
            this.cbClosePendingBuy.Location = new System.Drawing.Point(20, 204);
            this.cbClosePendingBuy.Name = "cbClosePendingBuy";
            this.cbClosePendingBuy.Size = new System.Drawing.Size(115, 17);
            this.cbClosePendingBuy.TabIndex = 31;
            this.cbClosePendingBuy.TabStop = false;
            this.cbClosePendingBuy.Text = "Close Pending Buy";
            this.cbClosePendingBuy.UseVisualStyleBackColor = true;
            // 
            // cbCloseOpenSell
            // 
            this.cbCloseOpenSell.AutoSize = true;
            this.cbCloseOpenSell.Location = new System.Drawing.Point(20, 172);
            this.cbCloseOpenSell.Name = "cbCloseOpenSell";
            this.cbCloseOpenSell.Size = new System.Drawing.Size(101, 17);
            this.cbCloseOpenSell.TabIndex = 30;
            this.cbCloseOpenSell.TabStop = false;
            this.cbCloseOpenSell.Text = "Close Open Sell";
            this.cbCloseOpenSell.UseVisualStyleBackColor = true;
            // 
            // cbCloseOpenBuy
            // 
            this.cbCloseOpenBuy.AutoSize = true;
            this.cbCloseOpenBuy.Location = new System.Drawing.Point(20, 140);
            this.cbCloseOpenBuy.Name = "cbCloseOpenBuy";
            this.cbCloseOpenBuy.Size = new System.Drawing.Size(102, 17);
            this.cbCloseOpenBuy.TabIndex = 29;
            this.cbCloseOpenBuy.TabStop = false;
            this.cbCloseOpenBuy.Text = "Close Open Buy";
            this.cbCloseOpenBuy.UseVisualStyleBackColor = true;
            // 
            // cbCloseAll
            // 
            this.cbCloseAll.AutoSize = true;
            this.cbCloseAll.Location = new System.Drawing.Point(20, 108);
            this.cbCloseAll.Name = "cbCloseAll";
            this.cbCloseAll.Size = new System.Drawing.Size(66, 17);
            this.cbCloseAll.TabIndex = 27;
            this.cbCloseAll.TabStop = false;
            this.cbCloseAll.Text = "Close All";
            this.cbCloseAll.UseVisualStyleBackColor = true;
            // 
            // cbOpenSell
            // 
            this.cbOpenSell.AutoSize = true;
            this.cbOpenSell.Location = new System.Drawing.Point(20, 76);
            this.cbOpenSell.Name = "cbOpenSell";
            this.cbOpenSell.Size = new System.Drawing.Size(72, 17);
            this.cbOpenSell.TabIndex = 26;
            this.cbOpenSell.TabStop = false;
            this.cbOpenSell.Text = "Open Sell";
            this.cbOpenSell.UseVisualStyleBackColor = true;
            // 
            // cbOpenBuy
            // 
            this.cbOpenBuy.AutoSize = true;
            this.cbOpenBuy.Location = new System.Drawing.Point(20, 44);
            this.cbOpenBuy.Name = "cbOpenBuy";
            this.cbOpenBuy.Size = new System.Drawing.Size(73, 17);
            this.cbOpenBuy.TabIndex = 25;
            this.cbOpenBuy.TabStop = false;
            this.cbOpenBuy.Text = "Open Buy";
            this.cbOpenBuy.UseVisualStyleBackColor = true;
            // 
            // cbUseShortcuts
            // 
            this.cbUseShortcuts.AutoSize = true;
            this.cbUseShortcuts.Location = new System.Drawing.Point(20, 12);
            this.cbUseShortcuts.Name = "cbUseShortcuts";
            this.cbUseShortcuts.Size = new System.Drawing.Size(93, 17);
            this.cbUseShortcuts.TabIndex = 24;
            this.cbUseShortcuts.TabStop = false;
            this.cbUseShortcuts.Text = "Use Shortcuts";
            this.cbUseShortcuts.UseVisualStyleBackColor = true;
            this.cbUseShortcuts.CheckedChanged += new System.EventHandler(this.cbUseShortcuts_CheckedChanged);
            // 
            // tbClosePendingSell
            // 
            this.tbClosePendingSell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbClosePendingSell.Location = new System.Drawing.Point(265, 234);
            this.tbClosePendingSell.MaxLength = 3;
            this.tbClosePendingSell.Name = "tbClosePendingSell";
            this.tbClosePendingSell.Size = new System.Drawing.Size(34, 20);
            this.tbClosePendingSell.TabIndex = 22;
            // 
            // tbClosePendingBuy
            // 
            this.tbClosePendingBuy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbClosePendingBuy.Location = new System.Drawing.Point(265, 202);
            this.tbClosePendingBuy.MaxLength = 3;
            this.tbClosePendingBuy.Name = "tbClosePendingBuy";
            this.tbClosePendingBuy.Size = new System.Drawing.Size(34, 20);
            this.tbClosePendingBuy.TabIndex = 19;
            // 
            // tbCloseOpenSell
            // 
            this.tbCloseOpenSell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCloseOpenSell.Location = new System.Drawing.Point(265, 170);
            this.tbCloseOpenSell.MaxLength = 3;
            this.tbCloseOpenSell.Name = "tbCloseOpenSell";
            this.tbCloseOpenSell.Size = new System.Drawing.Size(34, 20);
            this.tbCloseOpenSell.TabIndex = 16;
            // 
            // tbCloseOpenBuy
            // 
            this.tbCloseOpenBuy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCloseOpenBuy.Location = new System.Drawing.Point(265, 138);
            this.tbCloseOpenBuy.MaxLength = 3;
            this.tbCloseOpenBuy.Name = "tbCloseOpenBuy";
            this.tbCloseOpenBuy.Size = new System.Drawing.Size(34, 20);
            this.tbCloseOpenBuy.TabIndex = 13;
            // 
            // tbCloseAll
            // 
            this.tbCloseAll.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCloseAll.Location = new System.Drawing.Point(265, 106);
            this.tbCloseAll.MaxLength = 3;
            this.tbCloseAll.Name = "tbCloseAll";
            this.tbCloseAll.Size = new System.Drawing.Size(34, 20);
            this.tbCloseAll.TabIndex = 7;
            // 
            // tbOpenSell
            // 
            this.tbOpenSell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbOpenSell.Location = new System.Drawing.Point(265, 74);
            this.tbOpenSell.MaxLength = 3;
            this.tbOpenSell.Name = "tbOpenSell";
            this.tbOpenSell.Size = new System.Drawing.Size(34, 20);
            this.tbOpenSell.TabIndex = 4;
            // 
            // tbOpenBuy
            // 
            this.tbOpenBuy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbOpenBuy.Location = new System.Drawing.Point(265, 42);
            this.tbOpenBuy.MaxLength = 3;
            this.tbOpenBuy.Name = "tbOpenBuy";
            this.tbOpenBuy.Size = new System.Drawing.Size(34, 20);
            this.tbOpenBuy.TabIndex = 1;
            // 
            // cmbClosePendingSell
            // 
            this.cmbClosePendingSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClosePendingSell.FormattingEnabled = true;
            this.cmbClosePendingSell.Items.AddRange(new object[] {
            "NONE",
            "ALT",
            "CTRL",
            "SHIFT",
            "CTRL+SHIFT"});
            this.cmbClosePendingSell.Location = new System.Drawing.Point(144, 234);
            this.cmbClosePendingSell.Name = "cmbClosePendingSell";
            this.cmbClosePendingSell.Size = new System.Drawing.Size(115, 21);
            this.cmbClosePendingSell.TabIndex = 21;
            this.cmbClosePendingSell.TabStop = false;
            // 
            // cmbClosePendingBuy
            // 
            this.cmbClosePendingBuy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClosePendingBuy.FormattingEnabled = true;
            this.cmbClosePendingBuy.Items.AddRange(new object[] {
            "NONE",
            "ALT",
            "CTRL",
            "SHIFT",
            "CTRL+SHIFT"});
            this.cmbClosePendingBuy.Location = new System.Drawing.Point(144, 202);
            this.cmbClosePendingBuy.Name = "cmbClosePendingBuy";
            this.cmbClosePendingBuy.Size = new System.Drawing.Size(115, 21);
            this.cmbClosePendingBuy.TabIndex = 18;
            this.cmbClosePendingBuy.TabStop = false;
            // 
            // cmbCloseOpenSell
            // 
            this.cmbCloseOpenSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCloseOpenSell.FormattingEnabled = true;
            this.cmbCloseOpenSell.Items.AddRange(new object[] {
            "NONE",
            "ALT",
            "CTRL",
            "SHIFT",
            "CTRL+SHIFT"});
            this.cmbCloseOpenSell.Location = new System.Drawing.Point(144, 170);
            this.cmbCloseOpenSell.Name = "cmbCloseOpenSell";
            this.cmbCloseOpenSell.Size = new System.Drawing.Size(115, 21);
            this.cmbCloseOpenSell.TabIndex = 15;
            this.cmbCloseOpenSell.TabStop = false;
            // 
            // cmbCloseOpenBuy
            // 
            this.cmbCloseOpenBuy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCloseOpenBuy.FormattingEnabled = true;
            this.cmbCloseOpenBuy.Items.AddRange(new object[] {
            "NONE",
            "ALT",
            "CTRL",
            "SHIFT",
            "CTRL+SHIFT"});
            this.cmbCloseOpenBuy.Location = new System.Drawing.Point(144, 138);
            this.cmbCloseOpenBuy.Name = "cmbCloseOpenBuy";
            this.cmbCloseOpenBuy.Size = new System.Drawing.Size(115, 21);
            this.cmbCloseOpenBuy.TabIndex = 12;
            this.cmbCloseOpenBuy.TabStop = false;
            // 
            // cmbCloseAll
            // 
            this.cmbCloseAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCloseAll.FormattingEnabled = true;
            this.cmbCloseAll.Items.AddRange(new object[] {
            "NONE",
            "ALT",
            "CTRL",
            "SHIFT",
            "CTRL+SHIFT"});
            this.cmbCloseAll.Location = new System.Drawing.Point(144, 106);
            this.cmbCloseAll.Name = "cmbCloseAll";
            this.cmbCloseAll.Size = new System.Drawing.Size(115, 21);
            this.cmbCloseAll.TabIndex = 6;
            this.cmbCloseAll.TabStop = false;
            // 
            // cmbOpenSell
            // 
            this.cmbOpenSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpenSell.FormattingEnabled = true;
            this.cmbOpenSell.Items.AddRange(new object[] {
            "NONE",
            "ALT",
            "CTRL",
            "SHIFT",
            "CTRL+SHIFT"});
            this.cmbOpenSell.Location = new System.Drawing.Point(144, 74);
            this.cmbOpenSell.Name = "cmbOpenSell";
            this.cmbOpenSell.Size = new System.Drawing.Size(115, 21);
            this.cmbOpenSell.TabIndex = 3;
            this.cmbOpenSell.TabStop = false;
            // 
            // cmbOpenBuy
            // 
            this.cmbOpenBuy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpenBuy.FormattingEnabled = true;
            this.cmbOpenBuy.Items.AddRange(new object[] {
            "NONE",
            "ALT",
            "CTRL",
            "SHIFT",
            "CTRL+SHIFT"});
            this.cmbOpenBuy.Location = new System.Drawing.Point(144, 42);
            this.cmbOpenBuy.Name = "cmbOpenBuy";
            this.cmbOpenBuy.Size = new System.Drawing.Size(115, 21);
            this.cmbOpenBuy.TabIndex = 0;
            this.cmbOpenBuy.TabStop = false;
            // 
            // tpPartialClose
            // 
            this.tpPartialClose.Controls.Add(this.dgvPartialClose);
            this.tpPartialClose.Location = new System.Drawing.Point(4, 22);
            this.tpPartialClose.Name = "tpPartialClose";
            this.tpPartialClose.Padding = new System.Windows.Forms.Padding(3);
            this.tpPartialClose.Size = new System.Drawing.Size(310, 381);
            this.tpPartialClose.TabIndex = 1;
            this.tpPartialClose.Text = "Partial Close";
            this.tpPartialClose.UseVisualStyleBackColor = true;
            // 
            // dgvPartialClose
            // 
            this.dgvPartialClose.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvPartialClose.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPartialClose.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.use,
            this.points,
            this.percent,
            this.SLTP});
            this.dgvPartialClose.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPartialClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPartialClose.Location = new System.Drawing.Point(3, 3);
            this.dgvPartialClose.Name = "dgvPartialClose";
            this.dgvPartialClose.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvPartialClose.Size = new System.Drawing.Size(304, 375);
            this.dgvPartialClose.TabIndex = 0;
            this.dgvPartialClose.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartialClose_CellValueChanged);
            this.dgvPartialClose.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvPartialClose_UserAddedRow);
            // 
            // use
            // 
            this.use.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.use.HeaderText = "Use";
            this.use.Name = "use";
            // 
            // points
            // 
            this.points.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.points.HeaderText = "Points";
            this.points.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.points.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.points.Name = "points";
            this.points.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.points.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // percent
            // 
            this.percent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.percent.HeaderText = "Percent";
            this.percent.Name = "percent";
            // 
            // SLTP
            // 
            this.SLTP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SLTP.DataPropertyName = "SL";
            this.SLTP.HeaderText = "SL/TP";
            this.SLTP.Name = "SLTP";
            this.SLTP.ReadOnly = true;
            this.SLTP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SLTP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tpSLManagement
            // 
            this.tpSLManagement.BackColor = System.Drawing.SystemColors.Control;
            this.tpSLManagement.Controls.Add(this.groupBox3);
            this.tpSLManagement.Controls.Add(this.groupBox2);
            this.tpSLManagement.Controls.Add(this.groupBox1);
            this.tpSLManagement.Location = new System.Drawing.Point(4, 22);
            this.tpSLManagement.Name = "tpSLManagement";
            this.tpSLManagement.Padding = new System.Windows.Forms.Padding(3);
            this.tpSLManagement.Size = new System.Drawing.Size(310, 381);
            this.tpSLManagement.TabIndex = 0;
            this.tpSLManagement.Text = "SL/TP ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbGlobalSL);
            this.groupBox3.Controls.Add(this.cbGlobalTP);
            this.groupBox3.Controls.Add(this.nudGlobalSL);
            this.groupBox3.Controls.Add(this.nudGlobalTP);
            this.groupBox3.Location = new System.Drawing.Point(19, 229);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(272, 108);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Global SL/TP (in account currency)";
            // 
            // cbGlobalSL
            // 
            this.cbGlobalSL.AutoSize = true;
            this.cbGlobalSL.Location = new System.Drawing.Point(6, 28);
            this.cbGlobalSL.Name = "cbGlobalSL";
            this.cbGlobalSL.Size = new System.Drawing.Size(131, 17);
            this.cbGlobalSL.TabIndex = 13;
            this.cbGlobalSL.TabStop = false;
            this.cbGlobalSL.Text = "Use Global Stop Loss ";
            this.cbGlobalSL.UseVisualStyleBackColor = true;
            this.cbGlobalSL.CheckedChanged += new System.EventHandler(this.cbGlobalSL_CheckedChanged);
            // 
            // cbGlobalTP
            // 
            this.cbGlobalTP.AutoSize = true;
            this.cbGlobalTP.Location = new System.Drawing.Point(6, 79);
            this.cbGlobalTP.Name = "cbGlobalTP";
            this.cbGlobalTP.Size = new System.Drawing.Size(136, 17);
            this.cbGlobalTP.TabIndex = 16;
            this.cbGlobalTP.TabStop = false;
            this.cbGlobalTP.Text = "Use Global Take Profit ";
            this.cbGlobalTP.UseVisualStyleBackColor = true;
            this.cbGlobalTP.CheckedChanged += new System.EventHandler(this.cbGlobalTP_CheckedChanged);
            // 
            // nudGlobalSL
            // 
            this.nudGlobalSL.DecimalPlaces = 1;
            this.nudGlobalSL.Enabled = false;
            this.nudGlobalSL.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudGlobalSL.Location = new System.Drawing.Point(186, 27);
            this.nudGlobalSL.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudGlobalSL.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.nudGlobalSL.Name = "nudGlobalSL";
            this.nudGlobalSL.Size = new System.Drawing.Size(72, 20);
            this.nudGlobalSL.TabIndex = 15;
            this.nudGlobalSL.Value = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            // 
            // nudGlobalTP
            // 
            this.nudGlobalTP.DecimalPlaces = 1;
            this.nudGlobalTP.Enabled = false;
            this.nudGlobalTP.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudGlobalTP.Location = new System.Drawing.Point(186, 76);
            this.nudGlobalTP.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudGlobalTP.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.nudGlobalTP.Name = "nudGlobalTP";
            this.nudGlobalTP.Size = new System.Drawing.Size(72, 20);
            this.nudGlobalTP.TabIndex = 17;
            this.nudGlobalTP.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbBreakEven);
            this.groupBox2.Controls.Add(this.nudBreakEvenStart);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.nudBreakEvenDistance);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(19, 138);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 85);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Break Even";
            // 
            // cbBreakEven
            // 
            this.cbBreakEven.AutoSize = true;
            this.cbBreakEven.Location = new System.Drawing.Point(6, 18);
            this.cbBreakEven.Name = "cbBreakEven";
            this.cbBreakEven.Size = new System.Drawing.Size(45, 17);
            this.cbBreakEven.TabIndex = 8;
            this.cbBreakEven.TabStop = false;
            this.cbBreakEven.Text = "Use";
            this.cbBreakEven.UseVisualStyleBackColor = true;
            this.cbBreakEven.CheckedChanged += new System.EventHandler(this.cbBreakEven_CheckedChanged);
            // 
            // nudBreakEvenStart
            // 
            this.nudBreakEvenStart.Enabled = false;
            this.nudBreakEvenStart.Location = new System.Drawing.Point(186, 18);
            this.nudBreakEvenStart.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudBreakEvenStart.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nudBreakEvenStart.Name = "nudBreakEvenStart";
            this.nudBreakEvenStart.Size = new System.Drawing.Size(72, 20);
            this.nudBreakEvenStart.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Break Even Start:";
            // 
            // nudBreakEvenDistance
            // 
            this.nudBreakEvenDistance.Enabled = false;
            this.nudBreakEvenDistance.Location = new System.Drawing.Point(186, 50);
            this.nudBreakEvenDistance.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudBreakEvenDistance.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nudBreakEvenDistance.Name = "nudBreakEvenDistance";
            this.nudBreakEvenDistance.Size = new System.Drawing.Size(72, 20);
            this.nudBreakEvenDistance.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(62, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Break Even Gain:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nudTrailingStep);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nudTrailingDistance);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.nudTrailingStart);
            this.groupBox1.Controls.Add(this.cbTrailingStop);
            this.groupBox1.Location = new System.Drawing.Point(19, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 122);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trailing Stop";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Trailing Step:";
            // 
            // nudTrailingStep
            // 
            this.nudTrailingStep.Enabled = false;
            this.nudTrailingStep.Location = new System.Drawing.Point(186, 83);
            this.nudTrailingStep.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudTrailingStep.Name = "nudTrailingStep";
            this.nudTrailingStep.Size = new System.Drawing.Size(72, 20);
            this.nudTrailingStep.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(62, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Trailing Distance:";
            // 
            // nudTrailingDistance
            // 
            this.nudTrailingDistance.Enabled = false;
            this.nudTrailingDistance.Location = new System.Drawing.Point(186, 48);
            this.nudTrailingDistance.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudTrailingDistance.Name = "nudTrailingDistance";
            this.nudTrailingDistance.Size = new System.Drawing.Size(72, 20);
            this.nudTrailingDistance.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Trailing Start:";
            // 
            // nudTrailingStart
            // 
            this.nudTrailingStart.Enabled = false;
            this.nudTrailingStart.Location = new System.Drawing.Point(186, 18);
            this.nudTrailingStart.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudTrailingStart.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nudTrailingStart.Name = "nudTrailingStart";
            this.nudTrailingStart.Size = new System.Drawing.Size(72, 20);
            this.nudTrailingStart.TabIndex = 9;
            // 
            // cbTrailingStop
            // 
            this.cbTrailingStop.AutoSize = true;
            this.cbTrailingStop.Location = new System.Drawing.Point(11, 19);
            this.cbTrailingStop.Name = "cbTrailingStop";
            this.cbTrailingStop.Size = new System.Drawing.Size(45, 17);
            this.cbTrailingStop.TabIndex = 8;
            this.cbTrailingStop.TabStop = false;
            this.cbTrailingStop.Text = "Use";
            this.cbTrailingStop.UseVisualStyleBackColor = true;
            this.cbTrailingStop.CheckedChanged += new System.EventHandler(this.cbTrailingStop_CheckedChanged);
            // 
            // tbOptions
            // 
            this.tbOptions.Controls.Add(this.tpSLManagement);
            this.tbOptions.Controls.Add(this.tpPartialClose);
            this.tbOptions.Controls.Add(this.tpShortcuts);
            this.tbOptions.Controls.Add(this.tpTimeSettings);
            this.tbOptions.Controls.Add(this.tpInfo);
            this.tbOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOptions.HotTrack = true;
            this.tbOptions.ItemSize = new System.Drawing.Size(87, 18);
            this.tbOptions.Location = new System.Drawing.Point(0, 0);
            this.tbOptions.Name = "tbOptions";
            this.tbOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbOptions.SelectedIndex = 0;
            this.tbOptions.Size = new System.Drawing.Size(318, 407);
            this.tbOptions.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tbOptions.TabIndex = 0;
            this.tbOptions.TabStop = false;
            // 
            // tpInfo
            // 
            this.tpInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tpInfo.Controls.Add(this.cbConvertCFD);
            this.tpInfo.Controls.Add(this.groupBox4);
            this.tpInfo.Controls.Add(this.gbScreenshot);
            this.tpInfo.Location = new System.Drawing.Point(4, 22);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.Size = new System.Drawing.Size(310, 381);
            this.tpInfo.TabIndex = 5;
            this.tpInfo.Text = "Info";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbOneClick);
            this.groupBox4.Controls.Add(this.cbExecutionInfo);
            this.groupBox4.Controls.Add(this.cbErrorInfo);
            this.groupBox4.Location = new System.Drawing.Point(20, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(282, 116);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Order Settings";
            // 
            // cbOneClick
            // 
            this.cbOneClick.AutoSize = true;
            this.cbOneClick.Location = new System.Drawing.Point(23, 19);
            this.cbOneClick.Name = "cbOneClick";
            this.cbOneClick.Size = new System.Drawing.Size(72, 17);
            this.cbOneClick.TabIndex = 0;
            this.cbOneClick.TabStop = false;
            this.cbOneClick.Text = "One Click";
            this.cbOneClick.UseVisualStyleBackColor = true;
            // 
            // cbExecutionInfo
            // 
            this.cbExecutionInfo.AutoSize = true;
            this.cbExecutionInfo.Location = new System.Drawing.Point(23, 51);
            this.cbExecutionInfo.Name = "cbExecutionInfo";
            this.cbExecutionInfo.Size = new System.Drawing.Size(94, 17);
            this.cbExecutionInfo.TabIndex = 1;
            this.cbExecutionInfo.TabStop = false;
            this.cbExecutionInfo.Text = "Execution Info";
            this.cbExecutionInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cbExecutionInfo.UseVisualStyleBackColor = true;
            // 
            // cbErrorInfo
            // 
            this.cbErrorInfo.AutoSize = true;
            this.cbErrorInfo.Location = new System.Drawing.Point(23, 85);
            this.cbErrorInfo.Name = "cbErrorInfo";
            this.cbErrorInfo.Size = new System.Drawing.Size(69, 17);
            this.cbErrorInfo.TabIndex = 2;
            this.cbErrorInfo.TabStop = false;
            this.cbErrorInfo.Text = "Error Info";
            this.cbErrorInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cbErrorInfo.UseVisualStyleBackColor = true;
            // 
            // gbScreenshot
            // 
            this.gbScreenshot.Controls.Add(this.tbScreenshotFolderName);
            this.gbScreenshot.Controls.Add(this.label7);
            this.gbScreenshot.Controls.Add(this.btnChooseScreenshotFolder);
            this.gbScreenshot.Controls.Add(this.label6);
            this.gbScreenshot.Controls.Add(this.tbScreenshotName);
            this.gbScreenshot.Controls.Add(this.rbScreenshotWindow);
            this.gbScreenshot.Controls.Add(this.rbScreenshotChart);
            this.gbScreenshot.Location = new System.Drawing.Point(20, 153);
            this.gbScreenshot.Name = "gbScreenshot";
            this.gbScreenshot.Size = new System.Drawing.Size(282, 126);
            this.gbScreenshot.TabIndex = 3;
            this.gbScreenshot.TabStop = false;
            this.gbScreenshot.Text = "Screenshot settings";
            // 
            // tbScreenshotFolderName
            // 
            this.tbScreenshotFolderName.Location = new System.Drawing.Point(82, 86);
            this.tbScreenshotFolderName.Name = "tbScreenshotFolderName";
            this.tbScreenshotFolderName.Size = new System.Drawing.Size(100, 20);
            this.tbScreenshotFolderName.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Folder";
            // 
            // btnChooseScreenshotFolder
            // 
            this.btnChooseScreenshotFolder.Location = new System.Drawing.Point(201, 84);
            this.btnChooseScreenshotFolder.Name = "btnChooseScreenshotFolder";
            this.btnChooseScreenshotFolder.Size = new System.Drawing.Size(75, 23);
            this.btnChooseScreenshotFolder.TabIndex = 4;
            this.btnChooseScreenshotFolder.Text = "Choose";
            this.btnChooseScreenshotFolder.UseVisualStyleBackColor = true;
            this.btnChooseScreenshotFolder.Click += new System.EventHandler(this.btnChooseScreenshotFolder_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Name";
            // 
            // tbScreenshotName
            // 
            this.tbScreenshotName.Location = new System.Drawing.Point(82, 58);
            this.tbScreenshotName.Name = "tbScreenshotName";
            this.tbScreenshotName.Size = new System.Drawing.Size(100, 20);
            this.tbScreenshotName.TabIndex = 2;
            // 
            // rbScreenshotWindow
            // 
            this.rbScreenshotWindow.AutoSize = true;
            this.rbScreenshotWindow.Location = new System.Drawing.Point(105, 30);
            this.rbScreenshotWindow.Name = "rbScreenshotWindow";
            this.rbScreenshotWindow.Size = new System.Drawing.Size(64, 17);
            this.rbScreenshotWindow.TabIndex = 1;
            this.rbScreenshotWindow.TabStop = true;
            this.rbScreenshotWindow.Text = "Window";
            this.rbScreenshotWindow.UseVisualStyleBackColor = true;
            // 
            // rbScreenshotChart
            // 
            this.rbScreenshotChart.AutoSize = true;
            this.rbScreenshotChart.Location = new System.Drawing.Point(19, 30);
            this.rbScreenshotChart.Name = "rbScreenshotChart";
            this.rbScreenshotChart.Size = new System.Drawing.Size(50, 17);
            this.rbScreenshotChart.TabIndex = 0;
            this.rbScreenshotChart.TabStop = true;
            this.rbScreenshotChart.Text = "Chart";
            this.rbScreenshotChart.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.Personal;
            // 
            // cbConvertCFD
            // 
            this.cbConvertCFD.AutoSize = true;
            this.cbConvertCFD.Location = new System.Drawing.Point(20, 308);
            this.cbConvertCFD.Name = "cbConvertCFD";
            this.cbConvertCFD.Size = new System.Drawing.Size(273, 17);
            this.cbConvertCFD.TabIndex = 5;
            this.cbConvertCFD.Text = "Convert account currency price for CFD and Futures";
            this.cbConvertCFD.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(318, 407);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.panel1.ResumeLayout(false);
            this.tpTimeSettings.ResumeLayout(false);
            this.tpTimeSettings.PerformLayout();
            this.tpShortcuts.ResumeLayout(false);
            this.tpShortcuts.PerformLayout();
            this.tpPartialClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartialClose)).EndInit();
            this.tpSLManagement.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlobalSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlobalTP)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBreakEvenStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBreakEvenDistance)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrailingStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrailingDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrailingStart)).EndInit();
            this.tbOptions.ResumeLayout(false);
            this.tpInfo.ResumeLayout(false);
            this.tpInfo.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbScreenshot.ResumeLayout(false);
            this.gbScreenshot.PerformLayout();
            this.ResumeLayout(false);

        }

        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn1;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tpTimeSettings;
        private System.Windows.Forms.DateTimePicker dtpOpenSellDay;
        private System.Windows.Forms.CheckBox cbTimeOpenSell;
        private System.Windows.Forms.DateTimePicker dtpOpenBuyDay;
        private System.Windows.Forms.CheckBox cbTimeOpenBuy;
        private System.Windows.Forms.DateTimePicker dtpCloseOrdersDay;
        private System.Windows.Forms.CheckBox cbCloseOrders;
        private System.Windows.Forms.TabPage tpShortcuts;
        private System.Windows.Forms.CheckBox cbClosePendingSell;
        private System.Windows.Forms.CheckBox cbClosePendingBuy;
        private System.Windows.Forms.CheckBox cbCloseOpenSell;
        private System.Windows.Forms.CheckBox cbCloseOpenBuy;
        private System.Windows.Forms.CheckBox cbCloseAll;
        private System.Windows.Forms.CheckBox cbOpenSell;
        private System.Windows.Forms.CheckBox cbOpenBuy;
        private System.Windows.Forms.CheckBox cbUseShortcuts;
        private System.Windows.Forms.TextBox tbClosePendingSell;
        private System.Windows.Forms.TextBox tbClosePendingBuy;
        private System.Windows.Forms.TextBox tbCloseOpenSell;
        private System.Windows.Forms.TextBox tbCloseOpenBuy;
        private System.Windows.Forms.TextBox tbCloseAll;
        private System.Windows.Forms.TextBox tbOpenSell;
        private System.Windows.Forms.TextBox tbOpenBuy;
        private System.Windows.Forms.ComboBox cmbClosePendingSell;
        private System.Windows.Forms.ComboBox cmbClosePendingBuy;
        private System.Windows.Forms.ComboBox cmbCloseOpenSell;
        private System.Windows.Forms.ComboBox cmbCloseOpenBuy;
        private System.Windows.Forms.ComboBox cmbCloseAll;
        private System.Windows.Forms.ComboBox cmbOpenSell;
        private System.Windows.Forms.ComboBox cmbOpenBuy;
        private System.Windows.Forms.TabPage tpPartialClose;
        private System.Windows.Forms.DataGridView dgvPartialClose;
        private System.Windows.Forms.TabPage tpSLManagement;
        private System.Windows.Forms.NumericUpDown nudGlobalTP;
        private System.Windows.Forms.NumericUpDown nudGlobalSL;
        private System.Windows.Forms.CheckBox cbGlobalTP;
        private System.Windows.Forms.CheckBox cbGlobalSL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudBreakEvenDistance;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudBreakEvenStart;
        private System.Windows.Forms.CheckBox cbBreakEven;
        private System.Windows.Forms.TabControl tbOptions;
        private System.Windows.Forms.MaskedTextBox mtbOpenBuyHour;
        private System.Windows.Forms.MaskedTextBox mtbCloseOrdersHour;
        private System.Windows.Forms.MaskedTextBox mtbOpenSellHour;
        private System.Windows.Forms.TabPage tpInfo;
        private System.Windows.Forms.CheckBox cbOneClick;
        private System.Windows.Forms.CheckBox cbExecutionInfo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn use;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn points;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn percent;
        private System.Windows.Forms.DataGridViewTextBoxColumn SLTP;
        private System.Windows.Forms.CheckBox cbErrorInfo;
        private System.Windows.Forms.CheckBox cbScreenshot;
        private System.Windows.Forms.TextBox tbScreenshot;
        private System.Windows.Forms.ComboBox cmbScreenshot;
        private System.Windows.Forms.GroupBox gbScreenshot;
        private System.Windows.Forms.RadioButton rbScreenshotWindow;
        private System.Windows.Forms.RadioButton rbScreenshotChart;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbScreenshotName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnChooseScreenshotFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TextBox tbScreenshotFolderName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudTrailingStep;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudTrailingDistance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudTrailingStart;
        private System.Windows.Forms.CheckBox cbTrailingStop;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox cbConvertCFD;
    }
}
