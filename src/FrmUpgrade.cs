using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EosClocks;

namespace GaldaDex
{
  public partial class FrmUpgrade : Form
  {
    /// <summary>
    /// Records are joined into packets of at most this many bytes; the length field has two hex
    /// digits, so it must stay at or below 255.
    /// </summary>
    private const int MaxPacketSize = 128;

    public FrmUpgrade()
    {
      InitializeComponent();

      securityLevel.Items.AddRange(Enum.GetNames(typeof(AtmelSecurityLevel)));
      securityLevel.SelectedIndex = 0;
    }

    /// <summary>
    /// 0 until a read has parsed the terminal's firmware version.
    /// </summary>
    public float DeviceFirmwareVer
    {
      set
      {
        firmwareVersion.Text = value.ToString();
      }
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
      if (openFileDialog.ShowDialog() == DialogResult.OK)
        fileName.Text = openFileDialog.FileName;
    }

    /// <summary>
    /// Adds the step and its result to the list; the result is returned, so the first step that
    /// fails ends the run.
    /// </summary>
    private bool Step(string step, bool succeeded)
    {
      steps.Items.Add(step + (succeeded ? " ... OK" : " ... Failed"));
      steps.TopIndex = steps.Items.Count - 1;
      Application.DoEvents();
      return succeeded;
    }

    private bool Step(string step, string value)
    {
      return Step(step + " : " + value, value.Length > 0);
    }

    /// <summary>
    /// The file is read before anything is sent, so a bad file leaves the chip as it was.
    /// </summary>
    private void btnUpgrade_Click(object sender, EventArgs e)
    {
      steps.Items.Clear();
      List<string> hexData = new AT89C51(null).ParsIntelHexFile(fileName.Text, MaxPacketSize);
      if (!Step("Read " + fileName.Text, hexData != null && hexData.Count > 0))
        return;

      int writeDelay;
      int.TryParse(this.writeDelay.Text, out writeDelay);
      btnUpgrade.Enabled = false;
      Connection connection = FrmMain.CreateConnection();
      var chip = new AT89C51(connection);

      if (Step("Connect to Bootloader", chip.InitializeConnection())
          && Step("Signature Bytes", chip.ReadDeviceSignatureBytes())
          && Step("Bootloader Version", chip.ReadBootloaderVersion())
          && Step("BSB", chip.ReadBSB())
          && Step("EB", chip.ReadEB())
          && Step("SBV", chip.ReadSBV())
          && Step("Erase", chip.FullChipErase())
          && Step("Blank Check", chip.BlankCheckDevice())
          && Step("Program", chip.ProgramDevice(hexData, writeDelay, verify.Checked, progressBar))
          && Step("Verify", chip.VerifyProgram(hexData, progressBar))
          && Step("Security Level", chip.SetSecurityLevel((AtmelSecurityLevel)securityLevel.SelectedIndex))
          && Step("Start Firmware after Reset", chip.EnableDisableBootLoaderJump(false)))
      {
        chip.ResetDevice();
        Step("Reset", true);
      }

      connection.Disconnect();
      btnUpgrade.Enabled = true;
    }
  }
}
