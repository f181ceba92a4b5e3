namespace GaldaDex
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.deviceInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.baudRate = new System.Windows.Forms.ComboBox();
            this.protocolType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.reapetCheck = new EOS.Components.NumericTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.validityCheck = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.language = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.setupPassword = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.trt = new EOS.Components.NumericTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dayLightSaving = new System.Windows.Forms.ComboBox();
            this.communication = new System.Windows.Forms.GroupBox();
            this.device = new System.Windows.Forms.GroupBox();
            this.IdFormat = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.reapetCheckRestaurant = new System.Windows.Forms.ComboBox();
            this.freeScanState = new System.Windows.Forms.ComboBox();
            this.freeScanStateLabel = new System.Windows.Forms.Label();
            this.pcCheckType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pcCheck = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.standbyWait = new EOS.Components.NumericTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.calendarType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.verifyState = new System.Windows.Forms.ComboBox();
            this.verifyStateLabel = new System.Windows.Forms.Label();
            this.identifyState = new System.Windows.Forms.ComboBox();
            this.identifyStateLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.print1ReceiptState = new System.Windows.Forms.ComboBox();
            this.print1ReceiptStateLabel = new System.Windows.Forms.Label();
            this.printReceipt = new System.Windows.Forms.ComboBox();
            this.printReceiptLabel = new System.Windows.Forms.Label();
            this.reserveState = new System.Windows.Forms.ComboBox();
            this.ReserveStateLabel = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.errorList = new System.Windows.Forms.ListBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.communication.SuspendLayout();
            this.device.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemToolStripMenuItem,
            this.firmwareToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(565, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionSettingsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.systemToolStripMenuItem.Text = "System";
            // 
            // connectionSettingsToolStripMenuItem
            // 
            this.connectionSettingsToolStripMenuItem.Image = global::GaldaDex.Properties.Resources.Connection_Manager;
            this.connectionSettingsToolStripMenuItem.Name = "connectionSettingsToolStripMenuItem";
            this.connectionSettingsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.connectionSettingsToolStripMenuItem.Text = "Connection Settings";
            this.connectionSettingsToolStripMenuItem.Click += new System.EventHandler(this.connectionSettingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(178, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // firmwareToolStripMenuItem
            // 
            this.firmwareToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem});
            this.firmwareToolStripMenuItem.Name = "firmwareToolStripMenuItem";
            this.firmwareToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.firmwareToolStripMenuItem.Text = "Firmware";
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.updateToolStripMenuItem.Text = "Upgrade";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceInfo,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 410);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(565, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // deviceInfo
            // 
            this.deviceInfo.Name = "deviceInfo";
            this.deviceInfo.Size = new System.Drawing.Size(10, 17);
            this.deviceInfo.Text = " ";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 18);
            this.toolStripProgressBar1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Baud Rate :";
            // 
            // baudRate
            // 
            this.baudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRate.FormattingEnabled = true;
            this.baudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "57600"});
            this.baudRate.Location = new System.Drawing.Point(76, 19);
            this.baudRate.Name = "baudRate";
            this.baudRate.Size = new System.Drawing.Size(89, 21);
            this.baudRate.TabIndex = 13;
            // 
            // protocolType
            // 
            this.protocolType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protocolType.FormattingEnabled = true;
            this.protocolType.Items.AddRange(new object[] {
            "RS232",
            "RS485"});
            this.protocolType.Location = new System.Drawing.Point(76, 46);
            this.protocolType.Name = "protocolType";
            this.protocolType.Size = new System.Drawing.Size(89, 21);
            this.protocolType.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Protocol :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Reapet Check :";
            // 
            // reapetCheck
            // 
            this.reapetCheck.Location = new System.Drawing.Point(102, 100);
            this.reapetCheck.Name = "reapetCheck";
            this.reapetCheck.Size = new System.Drawing.Size(47, 20);
            this.reapetCheck.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Validity Check :";
            // 
            // validityCheck
            // 
            this.validityCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.validityCheck.FormattingEnabled = true;
            this.validityCheck.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.validityCheck.Location = new System.Drawing.Point(102, 126);
            this.validityCheck.Name = "validityCheck";
            this.validityCheck.Size = new System.Drawing.Size(89, 21);
            this.validityCheck.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Language : ";
            // 
            // language
            // 
            this.language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.language.FormattingEnabled = true;
            this.language.Items.AddRange(new object[] {
            "PERSIAN",
            "ENGLISH",
            "ARABIC"});
            this.language.Location = new System.Drawing.Point(102, 19);
            this.language.Name = "language";
            this.language.Size = new System.Drawing.Size(121, 21);
            this.language.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(284, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Setup Password :";
            // 
            // setupPassword
            // 
            this.setupPassword.Location = new System.Drawing.Point(380, 46);
            this.setupPassword.Name = "setupPassword";
            this.setupPassword.Size = new System.Drawing.Size(100, 20);
            this.setupPassword.TabIndex = 32;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "Day-light Saving :";
            // 
            // trt
            // 
            this.trt.Location = new System.Drawing.Point(76, 73);
            this.trt.Name = "trt";
            this.trt.Size = new System.Drawing.Size(49, 20);
            this.trt.TabIndex = 35;
            this.trt.Text = "1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "TRT :";
            // 
            // dayLightSaving
            // 
            this.dayLightSaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dayLightSaving.FormattingEnabled = true;
            this.dayLightSaving.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.dayLightSaving.Location = new System.Drawing.Point(102, 73);
            this.dayLightSaving.Name = "dayLightSaving";
            this.dayLightSaving.Size = new System.Drawing.Size(89, 21);
            this.dayLightSaving.TabIndex = 36;
            // 
            // communication
            // 
            this.communication.Controls.Add(this.baudRate);
            this.communication.Controls.Add(this.label1);
            this.communication.Controls.Add(this.trt);
            this.communication.Controls.Add(this.label4);
            this.communication.Controls.Add(this.label8);
            this.communication.Controls.Add(this.protocolType);
            this.communication.Location = new System.Drawing.Point(12, 37);
            this.communication.Name = "communication";
            this.communication.Size = new System.Drawing.Size(267, 104);
            this.communication.TabIndex = 37;
            this.communication.TabStop = false;
            this.communication.Text = "Communication";
            // 
            // device
            // 
            this.device.Controls.Add(this.IdFormat);
            this.device.Controls.Add(this.label9);
            this.device.Controls.Add(this.reapetCheck);
            this.device.Controls.Add(this.reapetCheckRestaurant);
            this.device.Controls.Add(this.freeScanState);
            this.device.Controls.Add(this.freeScanStateLabel);
            this.device.Controls.Add(this.pcCheckType);
            this.device.Controls.Add(this.label17);
            this.device.Controls.Add(this.pcCheck);
            this.device.Controls.Add(this.label16);
            this.device.Controls.Add(this.standbyWait);
            this.device.Controls.Add(this.label15);
            this.device.Controls.Add(this.calendarType);
            this.device.Controls.Add(this.label14);
            this.device.Controls.Add(this.verifyState);
            this.device.Controls.Add(this.verifyStateLabel);
            this.device.Controls.Add(this.identifyState);
            this.device.Controls.Add(this.identifyStateLabel);
            this.device.Controls.Add(this.language);
            this.device.Controls.Add(this.label5);
            this.device.Controls.Add(this.validityCheck);
            this.device.Controls.Add(this.dayLightSaving);
            this.device.Controls.Add(this.label3);
            this.device.Controls.Add(this.label6);
            this.device.Controls.Add(this.label7);
            this.device.Controls.Add(this.label2);
            this.device.Controls.Add(this.setupPassword);
            this.device.Location = new System.Drawing.Point(12, 147);
            this.device.Name = "device";
            this.device.Size = new System.Drawing.Size(528, 211);
            this.device.TabIndex = 38;
            this.device.TabStop = false;
            this.device.Text = "Device";
            // 
            // IdFormat
            // 
            this.IdFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IdFormat.FormattingEnabled = true;
            this.IdFormat.Items.AddRange(new object[] {
            "ID35",
            "ID6H",
            "ID8"});
            this.IdFormat.Location = new System.Drawing.Point(380, 19);
            this.IdFormat.Name = "IdFormat";
            this.IdFormat.Size = new System.Drawing.Size(89, 21);
            this.IdFormat.TabIndex = 53;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(284, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "ID Format :";
            // 
            // reapetCheckRestaurant
            // 
            this.reapetCheckRestaurant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reapetCheckRestaurant.FormattingEnabled = true;
            this.reapetCheckRestaurant.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.reapetCheckRestaurant.Location = new System.Drawing.Point(102, 99);
            this.reapetCheckRestaurant.Name = "reapetCheckRestaurant";
            this.reapetCheckRestaurant.Size = new System.Drawing.Size(89, 21);
            this.reapetCheckRestaurant.TabIndex = 51;
            this.reapetCheckRestaurant.Visible = false;
            // 
            // freeScanState
            // 
            this.freeScanState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.freeScanState.FormattingEnabled = true;
            this.freeScanState.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.freeScanState.Location = new System.Drawing.Point(380, 153);
            this.freeScanState.Name = "freeScanState";
            this.freeScanState.Size = new System.Drawing.Size(89, 21);
            this.freeScanState.TabIndex = 50;
            // 
            // freeScanStateLabel
            // 
            this.freeScanStateLabel.AutoSize = true;
            this.freeScanStateLabel.Location = new System.Drawing.Point(284, 156);
            this.freeScanStateLabel.Name = "freeScanStateLabel";
            this.freeScanStateLabel.Size = new System.Drawing.Size(62, 13);
            this.freeScanStateLabel.TabIndex = 49;
            this.freeScanStateLabel.Text = "Free Scan :";
            // 
            // pcCheckType
            // 
            this.pcCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pcCheckType.FormattingEnabled = true;
            this.pcCheckType.Items.AddRange(new object[] {
            "Record Anyway",
            "Inhibit Recording",
            "Send Online"});
            this.pcCheckType.Location = new System.Drawing.Point(102, 180);
            this.pcCheckType.Name = "pcCheckType";
            this.pcCheckType.Size = new System.Drawing.Size(121, 21);
            this.pcCheckType.TabIndex = 48;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 183);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 13);
            this.label17.TabIndex = 47;
            this.label17.Text = "PC Check Type :";
            // 
            // pcCheck
            // 
            this.pcCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pcCheck.FormattingEnabled = true;
            this.pcCheck.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.pcCheck.Location = new System.Drawing.Point(102, 153);
            this.pcCheck.Name = "pcCheck";
            this.pcCheck.Size = new System.Drawing.Size(89, 21);
            this.pcCheck.TabIndex = 46;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 156);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(61, 13);
            this.label16.TabIndex = 45;
            this.label16.Text = "PC Check :";
            // 
            // standbyWait
            // 
            this.standbyWait.Location = new System.Drawing.Point(380, 72);
            this.standbyWait.Name = "standbyWait";
            this.standbyWait.Size = new System.Drawing.Size(47, 20);
            this.standbyWait.TabIndex = 44;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(284, 75);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 13);
            this.label15.TabIndex = 43;
            this.label15.Text = "Standby Wait :";
            // 
            // calendarType
            // 
            this.calendarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calendarType.FormattingEnabled = true;
            this.calendarType.Items.AddRange(new object[] {
            "Solar",
            "Christ"});
            this.calendarType.Location = new System.Drawing.Point(102, 46);
            this.calendarType.Name = "calendarType";
            this.calendarType.Size = new System.Drawing.Size(89, 21);
            this.calendarType.TabIndex = 42;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 49);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 13);
            this.label14.TabIndex = 41;
            this.label14.Text = "Calendar Type :";
            // 
            // verifyState
            // 
            this.verifyState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.verifyState.FormattingEnabled = true;
            this.verifyState.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.verifyState.Location = new System.Drawing.Point(380, 126);
            this.verifyState.Name = "verifyState";
            this.verifyState.Size = new System.Drawing.Size(89, 21);
            this.verifyState.TabIndex = 40;
            // 
            // verifyStateLabel
            // 
            this.verifyStateLabel.AutoSize = true;
            this.verifyStateLabel.Location = new System.Drawing.Point(284, 129);
            this.verifyStateLabel.Name = "verifyStateLabel";
            this.verifyStateLabel.Size = new System.Drawing.Size(67, 13);
            this.verifyStateLabel.TabIndex = 39;
            this.verifyStateLabel.Text = "Verify State :";
            // 
            // identifyState
            // 
            this.identifyState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.identifyState.FormattingEnabled = true;
            this.identifyState.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.identifyState.Location = new System.Drawing.Point(380, 99);
            this.identifyState.Name = "identifyState";
            this.identifyState.Size = new System.Drawing.Size(89, 21);
            this.identifyState.TabIndex = 38;
            this.identifyState.SelectedIndexChanged += new System.EventHandler(this.identifyState_SelectedIndexChanged);
            // 
            // identifyStateLabel
            // 
            this.identifyStateLabel.AutoSize = true;
            this.identifyStateLabel.Location = new System.Drawing.Point(284, 102);
            this.identifyStateLabel.Name = "identifyStateLabel";
            this.identifyStateLabel.Size = new System.Drawing.Size(75, 13);
            this.identifyStateLabel.TabIndex = 37;
            this.identifyStateLabel.Text = "Identify State :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.print1ReceiptState);
            this.groupBox1.Controls.Add(this.print1ReceiptStateLabel);
            this.groupBox1.Controls.Add(this.printReceipt);
            this.groupBox1.Controls.Add(this.printReceiptLabel);
            this.groupBox1.Controls.Add(this.reserveState);
            this.groupBox1.Controls.Add(this.ReserveStateLabel);
            this.groupBox1.Location = new System.Drawing.Point(285, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 104);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Restaurant";
            // 
            // print1ReceiptState
            // 
            this.print1ReceiptState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.print1ReceiptState.FormattingEnabled = true;
            this.print1ReceiptState.Items.AddRange(new object[] {
            "Print 1",
            "Print All"});
            this.print1ReceiptState.Location = new System.Drawing.Point(123, 73);
            this.print1ReceiptState.Name = "print1ReceiptState";
            this.print1ReceiptState.Size = new System.Drawing.Size(89, 21);
            this.print1ReceiptState.TabIndex = 33;
            // 
            // print1ReceiptStateLabel
            // 
            this.print1ReceiptStateLabel.AutoSize = true;
            this.print1ReceiptStateLabel.Location = new System.Drawing.Point(6, 76);
            this.print1ReceiptStateLabel.Name = "print1ReceiptStateLabel";
            this.print1ReceiptStateLabel.Size = new System.Drawing.Size(111, 13);
            this.print1ReceiptStateLabel.TabIndex = 32;
            this.print1ReceiptStateLabel.Text = "Print 1 Receipt State :";
            // 
            // printReceipt
            // 
            this.printReceipt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printReceipt.FormattingEnabled = true;
            this.printReceipt.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.printReceipt.Location = new System.Drawing.Point(123, 19);
            this.printReceipt.Name = "printReceipt";
            this.printReceipt.Size = new System.Drawing.Size(89, 21);
            this.printReceipt.TabIndex = 31;
            // 
            // printReceiptLabel
            // 
            this.printReceiptLabel.AutoSize = true;
            this.printReceiptLabel.Location = new System.Drawing.Point(6, 22);
            this.printReceiptLabel.Name = "printReceiptLabel";
            this.printReceiptLabel.Size = new System.Drawing.Size(74, 13);
            this.printReceiptLabel.TabIndex = 30;
            this.printReceiptLabel.Text = "Print Receipt :";
            // 
            // reserveState
            // 
            this.reserveState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reserveState.FormattingEnabled = true;
            this.reserveState.Items.AddRange(new object[] {
            "Normal",
            "Reserve"});
            this.reserveState.Location = new System.Drawing.Point(123, 46);
            this.reserveState.Name = "reserveState";
            this.reserveState.Size = new System.Drawing.Size(89, 21);
            this.reserveState.TabIndex = 29;
            // 
            // ReserveStateLabel
            // 
            this.ReserveStateLabel.AutoSize = true;
            this.ReserveStateLabel.Location = new System.Drawing.Point(6, 49);
            this.ReserveStateLabel.Name = "ReserveStateLabel";
            this.ReserveStateLabel.Size = new System.Drawing.Size(81, 13);
            this.ReserveStateLabel.TabIndex = 0;
            this.ReserveStateLabel.Text = "Reserve State :";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(473, 378);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 41;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // errorList
            // 
            this.errorList.FormattingEnabled = true;
            this.errorList.Location = new System.Drawing.Point(12, 364);
            this.errorList.Name = "errorList";
            this.errorList.Size = new System.Drawing.Size(283, 43);
            this.errorList.TabIndex = 42;
            this.errorList.Visible = false;
            // 
            // btnReset
            // 
            this.btnReset.Enabled = false;
            this.btnReset.Image = global::GaldaDex.Properties.Resources.Restart;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReset.Location = new System.Drawing.Point(311, 378);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 43;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Enabled = false;
            this.btnWrite.Image = global::GaldaDex.Properties.Resources.save;
            this.btnWrite.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWrite.Location = new System.Drawing.Point(392, 378);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 40;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 432);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.errorList);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.device);
            this.Controls.Add(this.communication);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EOS Device Manager Ver 2.3";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.communication.ResumeLayout(false);
            this.communication.PerformLayout();
            this.device.ResumeLayout(false);
            this.device.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel deviceInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox baudRate;
        private System.Windows.Forms.ComboBox protocolType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private EOS.Components.NumericTextBox reapetCheck;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox validityCheck;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox language;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox setupPassword;
        private System.Windows.Forms.Label label7;
        private EOS.Components.NumericTextBox trt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox dayLightSaving;
        private System.Windows.Forms.GroupBox communication;
        private System.Windows.Forms.GroupBox device;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label ReserveStateLabel;
        private System.Windows.Forms.Label printReceiptLabel;
        private System.Windows.Forms.ComboBox reserveState;
        private System.Windows.Forms.ComboBox print1ReceiptState;
        private System.Windows.Forms.Label print1ReceiptStateLabel;
        private System.Windows.Forms.ComboBox printReceipt;
        private System.Windows.Forms.ComboBox verifyState;
        private System.Windows.Forms.Label verifyStateLabel;
        private System.Windows.Forms.ComboBox identifyState;
        private System.Windows.Forms.Label identifyStateLabel;
        private EOS.Components.NumericTextBox standbyWait;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox calendarType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ListBox errorList;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ComboBox pcCheck;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox pcCheckType;
        private System.Windows.Forms.Label label17;

    }
}
