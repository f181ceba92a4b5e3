namespace GaldaDex
{
  partial class FrmUpgrade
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
      this.label1 = new System.Windows.Forms.Label();
      this.firmwareVersion = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.fileName = new System.Windows.Forms.TextBox();
      this.btnBrowse = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.writeDelay = new EOS.Components.NumericTextBox();
      this.verify = new System.Windows.Forms.CheckBox();
      this.label4 = new System.Windows.Forms.Label();
      this.securityLevel = new System.Windows.Forms.ComboBox();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.steps = new System.Windows.Forms.ListBox();
      this.btnUpgrade = new System.Windows.Forms.Button();
      this.bntClose = new System.Windows.Forms.Button();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(90, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Firmware Version :";
      // 
      // firmwareVersion
      // 
      this.firmwareVersion.AutoSize = true;
      this.firmwareVersion.Location = new System.Drawing.Point(110, 15);
      this.firmwareVersion.Name = "firmwareVersion";
      this.firmwareVersion.Size = new System.Drawing.Size(13, 13);
      this.firmwareVersion.TabIndex = 1;
      this.firmwareVersion.Text = "0";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 44);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(56, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "HEX File :";
      // 
      // fileName
      // 
      this.fileName.Location = new System.Drawing.Point(110, 41);
      this.fileName.Name = "fileName";
      this.fileName.Size = new System.Drawing.Size(290, 20);
      this.fileName.TabIndex = 3;
      // 
      // btnBrowse
      // 
      this.btnBrowse.Location = new System.Drawing.Point(406, 39);
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.Size = new System.Drawing.Size(26, 23);
      this.btnBrowse.TabIndex = 4;
      this.btnBrowse.Text = "...";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(12, 73);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(92, 13);
      this.label3.TabIndex = 5;
      this.label3.Text = "Write Delay (ms) :";
      // 
      // writeDelay
      // 
      this.writeDelay.Location = new System.Drawing.Point(110, 70);
      this.writeDelay.Name = "writeDelay";
      this.writeDelay.Size = new System.Drawing.Size(49, 20);
      this.writeDelay.TabIndex = 6;
      this.writeDelay.Text = "0";
      // 
      // verify
      // 
      this.verify.AutoSize = true;
      this.verify.Checked = true;
      this.verify.CheckState = System.Windows.Forms.CheckState.Checked;
      this.verify.Location = new System.Drawing.Point(180, 72);
      this.verify.Name = "verify";
      this.verify.Size = new System.Drawing.Size(52, 17);
      this.verify.TabIndex = 7;
      this.verify.Text = "Verify";
      this.verify.UseVisualStyleBackColor = true;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(12, 102);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(80, 13);
      this.label4.TabIndex = 8;
      this.label4.Text = "Security Level :";
      // 
      // securityLevel
      // 
      this.securityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.securityLevel.FormattingEnabled = true;
      this.securityLevel.Location = new System.Drawing.Point(110, 99);
      this.securityLevel.Name = "securityLevel";
      this.securityLevel.Size = new System.Drawing.Size(89, 21);
      this.securityLevel.TabIndex = 9;
      // 
      // progressBar
      // 
      this.progressBar.Location = new System.Drawing.Point(12, 132);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(420, 18);
      this.progressBar.TabIndex = 10;
      // 
      // steps
      // 
      this.steps.FormattingEnabled = true;
      this.steps.Location = new System.Drawing.Point(12, 160);
      this.steps.Name = "steps";
      this.steps.Size = new System.Drawing.Size(420, 160);
      this.steps.TabIndex = 11;
      // 
      // btnUpgrade
      // 
      this.btnUpgrade.Location = new System.Drawing.Point(276, 332);
      this.btnUpgrade.Name = "btnUpgrade";
      this.btnUpgrade.Size = new System.Drawing.Size(75, 23);
      this.btnUpgrade.TabIndex = 12;
      this.btnUpgrade.Text = "Upgrade";
      this.btnUpgrade.UseVisualStyleBackColor = true;
      this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
      // 
      // bntClose
      // 
      this.bntClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bntClose.Location = new System.Drawing.Point(357, 332);
      this.bntClose.Name = "bntClose";
      this.bntClose.Size = new System.Drawing.Size(75, 23);
      this.bntClose.TabIndex = 13;
      this.bntClose.Text = "Close";
      this.bntClose.UseVisualStyleBackColor = true;
      // 
      // openFileDialog
      // 
      this.openFileDialog.Filter = "Intel HEX Files (*.hex)|*.hex|All Files (*.*)|*.*";
      // 
      // FrmUpgrade
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bntClose;
      this.ClientSize = new System.Drawing.Size(444, 367);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.firmwareVersion);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.fileName);
      this.Controls.Add(this.btnBrowse);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.writeDelay);
      this.Controls.Add(this.verify);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.securityLevel);
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this.steps);
      this.Controls.Add(this.btnUpgrade);
      this.Controls.Add(this.bntClose);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmUpgrade";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Firmware Upgrade";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label firmwareVersion;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox fileName;
    private System.Windows.Forms.Button btnBrowse;
    private System.Windows.Forms.Label label3;
    private EOS.Components.NumericTextBox writeDelay;
    private System.Windows.Forms.CheckBox verify;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox securityLevel;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.ListBox steps;
    private System.Windows.Forms.Button btnUpgrade;
    private System.Windows.Forms.Button bntClose;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
  }
}
