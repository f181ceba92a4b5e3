namespace GaldaDex
{
  partial class FrmConnection
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.serial = new System.Windows.Forms.RadioButton();
      this.serialPorts = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.tcpIp = new System.Windows.Forms.RadioButton();
      this.ipAddress = new EOS.Components.IPTextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.baudRate = new System.Windows.Forms.ComboBox();
      this.parity = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.ipPort = new EOS.Components.NumericTextBox();
      this.btnTestConnection = new System.Windows.Forms.Button();
      this.bntCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnShowActiveNetworkModules = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label4 = new System.Windows.Forms.Label();
      this.protocolType = new System.Windows.Forms.ComboBox();
      this.label7 = new System.Windows.Forms.Label();
      this.trt = new EOS.Components.NumericTextBox();
      this.lblResult = new System.Windows.Forms.Label();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // serial
      // 
      this.serial.AutoSize = true;
      this.serial.Checked = true;
      this.serial.Location = new System.Drawing.Point(17, 19);
      this.serial.Name = "serial";
      this.serial.Size = new System.Drawing.Size(51, 17);
      this.serial.TabIndex = 5;
      this.serial.TabStop = true;
      this.serial.Text = "Serial";
      this.serial.UseVisualStyleBackColor = true;
      this.serial.CheckedChanged += new System.EventHandler(this.serial_CheckedChanged);
      // 
      // serialPorts
      // 
      this.serialPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.serialPorts.FormattingEnabled = true;
      this.serialPorts.Location = new System.Drawing.Point(98, 46);
      this.serialPorts.Name = "serialPorts";
      this.serialPorts.Size = new System.Drawing.Size(89, 21);
      this.serialPorts.TabIndex = 7;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label6.Location = new System.Drawing.Point(28, 49);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(32, 13);
      this.label6.TabIndex = 6;
      this.label6.Text = "Port :";
      // 
      // tcpIp
      // 
      this.tcpIp.AutoSize = true;
      this.tcpIp.Location = new System.Drawing.Point(17, 127);
      this.tcpIp.Name = "tcpIp";
      this.tcpIp.Size = new System.Drawing.Size(61, 17);
      this.tcpIp.TabIndex = 8;
      this.tcpIp.Text = "TCP/IP";
      this.tcpIp.UseVisualStyleBackColor = true;
      this.tcpIp.CheckedChanged += new System.EventHandler(this.serial_CheckedChanged);
      // 
      // ipAddress
      // 
      this.ipAddress.AutoSize = true;
      this.ipAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ipAddress.BackColor = System.Drawing.SystemColors.Control;
      this.ipAddress.Enabled = false;
      this.ipAddress.IP = "...";
      this.ipAddress.IsSubnetMask = false;
      this.ipAddress.Location = new System.Drawing.Point(106, 159);
      this.ipAddress.Name = "ipAddress";
      this.ipAddress.Size = new System.Drawing.Size(131, 20);
      this.ipAddress.TabIndex = 10;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.Enabled = false;
      this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label5.Location = new System.Drawing.Point(36, 161);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(64, 13);
      this.label5.TabIndex = 9;
      this.label5.Text = "IP Address :";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(28, 80);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(64, 13);
      this.label1.TabIndex = 11;
      this.label1.Text = "Baud Rate :";
      // 
      // baudRate
      // 
      this.baudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.baudRate.FormattingEnabled = true;
      this.baudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
      this.baudRate.Location = new System.Drawing.Point(98, 77);
      this.baudRate.Name = "baudRate";
      this.baudRate.Size = new System.Drawing.Size(89, 21);
      this.baudRate.TabIndex = 12;
      // 
      // parity
      // 
      this.parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.parity.FormattingEnabled = true;
      this.parity.Location = new System.Drawing.Point(317, 77);
      this.parity.Name = "parity";
      this.parity.Size = new System.Drawing.Size(89, 21);
      this.parity.TabIndex = 13;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label2.Location = new System.Drawing.Point(272, 80);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(39, 13);
      this.label2.TabIndex = 14;
      this.label2.Text = "Parity :";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Enabled = false;
      this.label3.Location = new System.Drawing.Point(36, 192);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(32, 13);
      this.label3.TabIndex = 15;
      this.label3.Text = "Port :";
      // 
      // ipPort
      // 
      this.ipPort.Enabled = false;
      this.ipPort.Location = new System.Drawing.Point(106, 189);
      this.ipPort.Name = "ipPort";
      this.ipPort.Size = new System.Drawing.Size(69, 20);
      this.ipPort.TabIndex = 16;
      this.ipPort.Text = "1001";
      // 
      // btnTestConnection
      // 
      this.btnTestConnection.Location = new System.Drawing.Point(163, 301);
      this.btnTestConnection.Name = "btnTestConnection";
      this.btnTestConnection.Size = new System.Drawing.Size(149, 23);
      this.btnTestConnection.TabIndex = 17;
      this.btnTestConnection.Text = "Test Connection";
      this.btnTestConnection.UseVisualStyleBackColor = true;
      this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
      // 
      // bntCancel
      // 
      this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bntCancel.Location = new System.Drawing.Point(387, 358);
      this.bntCancel.Name = "bntCancel";
      this.bntCancel.Size = new System.Drawing.Size(75, 23);
      this.bntCancel.TabIndex = 18;
      this.bntCancel.Text = "Cancel";
      this.bntCancel.UseVisualStyleBackColor = true;
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(306, 358);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 19;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.btnShowActiveNetworkModules);
      this.groupBox1.Controls.Add(this.panel1);
      this.groupBox1.Controls.Add(this.serial);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.serialPorts);
      this.groupBox1.Controls.Add(this.tcpIp);
      this.groupBox1.Controls.Add(this.ipPort);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.ipAddress);
      this.groupBox1.Controls.Add(this.parity);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.baudRate);
      this.groupBox1.Location = new System.Drawing.Point(12, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(447, 235);
      this.groupBox1.TabIndex = 20;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Connection Type";
      // 
      // btnShowActiveNetworkModules
      // 
      this.btnShowActiveNetworkModules.Enabled = false;
      this.btnShowActiveNetworkModules.Location = new System.Drawing.Point(243, 156);
      this.btnShowActiveNetworkModules.Name = "btnShowActiveNetworkModules";
      this.btnShowActiveNetworkModules.Size = new System.Drawing.Size(26, 23);
      this.btnShowActiveNetworkModules.TabIndex = 18;
      this.btnShowActiveNetworkModules.Text = "...";
      this.btnShowActiveNetworkModules.UseVisualStyleBackColor = true;
      this.btnShowActiveNetworkModules.Click += new System.EventHandler(this.btnShowActiveNetworkModules_Click);
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Location = new System.Drawing.Point(6, 115);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(433, 1);
      this.panel1.TabIndex = 17;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(12, 266);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(52, 13);
      this.label4.TabIndex = 21;
      this.label4.Text = "Protocol :";
      // 
      // protocolType
      // 
      this.protocolType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.protocolType.FormattingEnabled = true;
      this.protocolType.Items.AddRange(new object[] {
            "485",
            "232"});
      this.protocolType.Location = new System.Drawing.Point(70, 263);
      this.protocolType.Name = "protocolType";
      this.protocolType.Size = new System.Drawing.Size(89, 21);
      this.protocolType.TabIndex = 22;
      this.protocolType.SelectedIndexChanged += new System.EventHandler(this.protocolType_SelectedIndexChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(233, 266);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(35, 13);
      this.label7.TabIndex = 23;
      this.label7.Text = "TRT :";
      this.label7.Visible = false;
      // 
      // trt
      // 
      this.trt.Location = new System.Drawing.Point(274, 263);
      this.trt.Name = "trt";
      this.trt.Size = new System.Drawing.Size(49, 20);
      this.trt.TabIndex = 24;
      this.trt.Text = "1";
      this.trt.Visible = false;
      // 
      // lblResult
      // 
      this.lblResult.AutoSize = true;
      this.lblResult.Location = new System.Drawing.Point(12, 334);
      this.lblResult.Name = "lblResult";
      this.lblResult.Size = new System.Drawing.Size(10, 13);
      this.lblResult.TabIndex = 25;
      this.lblResult.Text = " ";
      // 
      // FrmConnection
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bntCancel;
      this.ClientSize = new System.Drawing.Size(474, 393);
      this.Controls.Add(this.lblResult);
      this.Controls.Add(this.trt);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.protocolType);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.bntCancel);
      this.Controls.Add(this.btnTestConnection);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmConnection";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Connection";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.RadioButton serial;
    private System.Windows.Forms.ComboBox serialPorts;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.RadioButton tcpIp;
    private EOS.Components.IPTextBox ipAddress;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox baudRate;
    private System.Windows.Forms.ComboBox parity;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private EOS.Components.NumericTextBox ipPort;
    private System.Windows.Forms.Button btnTestConnection;
    private System.Windows.Forms.Button bntCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox protocolType;
    private System.Windows.Forms.Label label7;
    private EOS.Components.NumericTextBox trt;
    private System.Windows.Forms.Label lblResult;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnShowActiveNetworkModules;
  }
}
