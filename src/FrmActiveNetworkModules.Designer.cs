namespace GaldaDex
{
  partial class FrmActiveNetworkModules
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
      this.modules = new System.Windows.Forms.ListBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.bntCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(135, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Active Network Modules :";
      // 
      // modules
      // 
      this.modules.FormattingEnabled = true;
      this.modules.Location = new System.Drawing.Point(12, 28);
      this.modules.Name = "modules";
      this.modules.Size = new System.Drawing.Size(231, 134);
      this.modules.TabIndex = 1;
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(87, 172);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // bntCancel
      // 
      this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bntCancel.Location = new System.Drawing.Point(168, 172);
      this.bntCancel.Name = "bntCancel";
      this.bntCancel.Size = new System.Drawing.Size(75, 23);
      this.bntCancel.TabIndex = 3;
      this.bntCancel.Text = "Cancel";
      this.bntCancel.UseVisualStyleBackColor = true;
      // 
      // FrmActiveNetworkModules
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bntCancel;
      this.ClientSize = new System.Drawing.Size(255, 207);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.modules);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.bntCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmActiveNetworkModules";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Network Modules";
      this.Load += new System.EventHandler(this.FrmActiveNetworkModules_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ListBox modules;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button bntCancel;
  }
}
