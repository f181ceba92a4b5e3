/*
 * Exercises the main form against in-process Terminal objects. It covers reading every setting
 * into controls, letting the model name and firmware version decide which controls are shown or
 * enabled, writing changes back, resetting and editing connection settings. Each test runs the
 * form on its own STA thread through Ui.Run, and any dialog is answered by an OnDialog timer
 * registered before the click that opens it. Settings.Default carries over between tests, so every
 * WithTerminal call first saves settings for its own terminal. The terminal's Settings dictionary
 * is changed directly to set up the device side and is read afterwards to check what Write sent.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EOS.Components;
using GaldaDex.Properties;
using Xunit;
using static GaldaDex.Tests.Ui;

namespace GaldaDex.Tests
{
  public class FrmMainTests
  {
    /// <summary>
    /// The status label shows either the model and firmware line or "Connection Error".
    /// </summary>
    private static string Status(FrmMain form)
    {
      return Field<ToolStripStatusLabel>(form, "deviceInfo").Text;
    }

    [Fact]
    public void StartShowsMenuImagesAndIconAndExitCloses()
    {
      Run(() =>
      {
        FrmMain form = ShowMain();
        var menu = Field<MenuStrip>(form, "menuStrip1");
        Assert.Equal(new[] { "System", "Firmware" }, menu.Items.Cast<ToolStripItem>().Select(item => item.Text));
        Assert.NotNull(Field<ToolStripMenuItem>(form, "connectionSettingsToolStripMenuItem").Image);
        Assert.NotNull(Field<Button>(form, "btnWrite").Image);
        Assert.NotNull(Field<Button>(form, "btnReset").Image);
        Assert.NotNull(form.Icon);

        // Exit must dispose the form, not merely hide it.
        Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
        Assert.True(form.IsDisposed);
      });
    }

    [Fact]
    public void ConnectionSettingsCancelKeepsAndOkSavesAndDropsTheDevice()
    {
      // A second terminal on another free port, named "Second" so the status shows which one
      // answered. It is stopped in the finally block because WithTerminal stops only the first.
      var second = StartTerminal("Second");
      try
      {
        WithTerminal(first => Run(() =>
        {
          FrmMain form = ShowMain();
          Click(form, "btnRead");
          Assert.Contains("First", Status(form));

          string shownAddress = null;
          OnDialog("FrmConnection", dialog =>
          {
            // Captured before anything is changed, so the assertion below checks that the dialog
            // was loaded from the saved settings.
            shownAddress = Field<IPTextBox>(dialog, "ipAddress").IP + ":" + Field<NumericTextBox>(dialog, "ipPort").Text;
            Field<NumericTextBox>(dialog, "ipPort").Text = second.Port.ToString();
            Click(dialog, "bntCancel");
          });
          Field<ToolStripMenuItem>(form, "connectionSettingsToolStripMenuItem").PerformClick();
          Assert.Equal("127.0.0.1:" + first.Port, shownAddress);
          // Cancel must not save the port that was typed into the dialog.
          Assert.Equal(first.Port, Settings.Default.IPPort);

          OnDialog("FrmConnection", dialog =>
          {
            Field<NumericTextBox>(dialog, "ipPort").Text = second.Port.ToString();
            // Choosing index 1 saves ProtocolType 0, so list position and saved number differ.
            // ConnectionType stays 1, which is TCP/IP.
            Field<ComboBox>(dialog, "protocolType").SelectedIndex = 1;
            Click(dialog, "btnOK");
          });
          Field<ToolStripMenuItem>(form, "connectionSettingsToolStripMenuItem").PerformClick();
          Assert.Equal(second.Port, Settings.Default.IPPort);
          Assert.Equal(0, Settings.Default.ProtocolType);
          Assert.Equal(1, Settings.Default.ConnectionType);

          // Reaching "Second" shows that OK dropped the open device, so this read connects again
          // with the new port.
          Click(form, "btnRead");
          Assert.Contains("Second", Status(form));
        }), "First");
      }
      finally
      {
        second.Stop();
      }
    }

    [Fact]
    public void ReadFillsEveryControl()
    {
      WithTerminal(terminal =>
      {
        // Each value differs from the terminal's default, so a control that was not filled from
        // the read would fail its assertion.
        terminal.Settings["BaudRate"] = "19200";
        terminal.Settings["ProtocolType"] = "0";
        terminal.Settings["Language"] = "ARABIC";
        terminal.Settings["CalendarType"] = "1";
        terminal.Settings["DayLightSaving"] = "1";
        terminal.Settings["ReapetCheck"] = "3";
        terminal.Settings["PCCheckState"] = "1";
        terminal.Settings["PCCheckType"] = "2";
        terminal.Settings["IdFormat"] = "1";
        terminal.Settings["StandbyWait"] = "42";
        terminal.Settings["SetupPassword"] = "777";
        Run(() =>
        {
          // A decimal comma must not turn the firmware version away.
          Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
          FrmMain form = ShowMain();
          Click(form, "btnRead");

          Assert.Equal("Device Model : T100  Firmware Version :Ver2.9", Status(form));
          Assert.Equal("19200", Field<ComboBox>(form, "baudRate").Text);
          // Numbers are mapped to names. ProtocolType 0 shows "RS232", CalendarType 1 shows
          // "Christ", PCCheckType 2 shows "Send Online" and IdFormat 1 shows "ID6H".
          Assert.Equal("RS232", Field<ComboBox>(form, "protocolType").Text);
          Assert.Equal("1", Field<NumericTextBox>(form, "trt").Text);
          Assert.Equal("ARABIC", Field<ComboBox>(form, "language").Text);
          Assert.Equal("Christ", Field<ComboBox>(form, "calendarType").Text);
          // DayLightSaving 1, the default ValidityCheck 1 and PCCheckState 1 all land on index 0,
          // so these lists put the value 1 first.
          Assert.Equal(0, Field<ComboBox>(form, "dayLightSaving").SelectedIndex);
          Assert.Equal("3", Field<NumericTextBox>(form, "reapetCheck").Text);
          Assert.Equal(0, Field<ComboBox>(form, "validityCheck").SelectedIndex);
          Assert.Equal(0, Field<ComboBox>(form, "pcCheck").SelectedIndex);
          Assert.Equal("Send Online", Field<ComboBox>(form, "pcCheckType").Text);
          Assert.Equal("ID6H", Field<ComboBox>(form, "IdFormat").Text);
          Assert.Equal("42", Field<NumericTextBox>(form, "standbyWait").Text);
          Assert.Equal("777", Field<TextBox>(form, "setupPassword").Text);
          // With Ver2.9, Write becomes enabled after the read, in contrast to the Ver2.5 case
          // below.
          Assert.True(Field<Button>(form, "btnWrite").Enabled);
        });
      });
    }

    /// <summary>
    /// "T100 Rst" swaps the numeric repeat-check box for the restaurant list and enables the
    /// receipt controls. "T100+" and "VMS 2" enable the identify controls. Plain "T100" gets
    /// neither.
    /// </summary>
    [Theory]
    [InlineData("T100", false, false)]
    [InlineData("T100 Rst", true, false)]
    [InlineData("T100+", false, true)]
    [InlineData("VMS 2", false, true)]
    public void ReadLetsTheModelDecideTheRestaurantAndIdentifyControls(string model, bool restaurant, bool identify)
    {
      WithTerminal(terminal => Run(() =>
      {
        FrmMain form = ShowMain();
        Click(form, "btnRead");

        Assert.Equal(restaurant, Field<ComboBox>(form, "reapetCheckRestaurant").Visible);
        Assert.Equal(!restaurant, Field<NumericTextBox>(form, "reapetCheck").Visible);
        Assert.Equal(restaurant, Field<ComboBox>(form, "printReceipt").Enabled);
        Assert.Equal(restaurant, Field<ComboBox>(form, "reserveState").Enabled);
        Assert.Equal(restaurant, Field<ComboBox>(form, "print1ReceiptState").Enabled);
        Assert.Equal(identify, Field<ComboBox>(form, "identifyState").Enabled);
        Assert.Equal(identify, Field<ComboBox>(form, "verifyState").Enabled);
        Assert.Equal(identify, Field<ComboBox>(form, "freeScanState").Enabled);
      }), model);
    }

    [Fact]
    public void ReadRefusesFirmwareBelow27()
    {
      WithTerminal(terminal => Run(() =>
      {
        FrmMain form = ShowMain();
        bool told = false;
        // Ver2.5 must raise a message box during the read. The status still shows the model and
        // version, but Write stays disabled.
        OnDialog("MessageBoxForm", box =>
        {
          told = true;
          box.Close();
        });
        Click(form, "btnRead");

        Assert.True(told);
        Assert.Equal("Device Model : T100  Firmware Version :Ver2.5", Status(form));
        Assert.False(Field<Button>(form, "btnWrite").Enabled);
      }), "T100", "Ver2.5");
    }

    [Fact]
    public void ReadWithoutTerminalShowsConnectionError()
    {
      // Starting and stopping a terminal leaves the saved settings pointing at a port where
      // nothing listens.
      WithTerminal(terminal => terminal.Stop());
      Run(() =>
      {
        FrmMain form = ShowMain();
        Click(form, "btnRead");
        Assert.Equal("Connection Error", Status(form));
      });
    }

    [Fact]
    public void WriteSendsOnlyChangesAndSavesTrtProtocolAndBaudRate()
    {
      WithTerminal(terminal =>
      {
        Run(() =>
        {
          FrmMain form = ShowMain();
          Click(form, "btnRead");
          // Changed on the terminal after the read: Write must leave it alone.
          terminal.Settings["SetupPassword"] = "9999";

          Field<ComboBox>(form, "language").SelectedItem = "PERSIAN";
          // Write turns the emptied wait into "1" in the form and sends that value, as the
          // assertions after the click show.
          Field<NumericTextBox>(form, "standbyWait").Text = "";
          // Once the terminal takes TRT 7 it answers only "#7 " requests, so the saved TRTAddress
          // must follow or the second read in this test gets no reply.
          Field<NumericTextBox>(form, "trt").Text = "7";
          Field<ComboBox>(form, "protocolType").SelectedItem = "RS232";
          Field<ComboBox>(form, "baudRate").SelectedItem = "57600";
          OnDialog("MessageBoxForm", box => box.Close());
          Click(form, "btnWrite");

          Assert.Equal("1", Field<NumericTextBox>(form, "standbyWait").Text);
          Assert.False(Field<ListBox>(form, "errorList").Visible);
        });

        Assert.Equal("PERSIAN", terminal.Settings["Language"]);
        Assert.Equal("1", terminal.Settings["StandbyWait"]);
        Assert.Equal("9999", terminal.Settings["SetupPassword"]);
        Assert.Equal("7", terminal.Settings["TRT"]);
        Assert.Equal(7, Settings.Default.TRTAddress);
        // RS232 is saved as ProtocolType 0, and the chosen 57600 as SerialBaudRate.
        Assert.Equal(0, Settings.Default.ProtocolType);
        Assert.Equal(57600, Settings.Default.SerialBaudRate);

        // The next start connects with the saved settings and still reaches the terminal.
        Run(() =>
        {
          // A fresh form after the first Run disposed its forms, so only the saved settings can
          // bring it to the terminal.
          FrmMain form = ShowMain();
          Click(form, "btnRead");
          Assert.Equal("7", Field<NumericTextBox>(form, "trt").Text);
          Assert.Equal("RS232", Field<ComboBox>(form, "protocolType").Text);
        });
      });
    }

    [Fact]
    public void WriteLeavesABaudRateAndLanguageThatTheListsLack()
    {
      WithTerminal(terminal =>
      {
        // Neither value is in the form's lists, so baudRate shows no selection (index -1). Write
        // must not send a list entry in their place.
        terminal.Settings["BaudRate"] = "1200";
        terminal.Settings["Language"] = "TURKISH";
        Run(() =>
        {
          FrmMain form = ShowMain();
          Click(form, "btnRead");
          Assert.Equal(-1, Field<ComboBox>(form, "baudRate").SelectedIndex);

          Field<NumericTextBox>(form, "standbyWait").Text = "20";
          OnDialog("MessageBoxForm", box => box.Close());
          Click(form, "btnWrite");
          Assert.False(Field<ListBox>(form, "errorList").Visible);
        });

        Assert.Equal("20", terminal.Settings["StandbyWait"]);
        Assert.Equal("1200", terminal.Settings["BaudRate"]);
        Assert.Equal("TURKISH", terminal.Settings["Language"]);
      });
    }

    [Fact]
    public void WriteListsEachSettingTheTerminalRefuses()
    {
      WithTerminal(terminal =>
      {
        Run(() =>
        {
          FrmMain form = ShowMain();
          Click(form, "btnRead");
          // Once their keys are removed after the read, the terminal answers ERR to a set of
          // either setting, while CalendarType is still accepted.
          terminal.Settings.Remove("ValidityCheck");
          terminal.Settings.Remove("Language");

          Field<ComboBox>(form, "validityCheck").SelectedIndex = 1;
          Field<ComboBox>(form, "language").SelectedItem = "PERSIAN";
          Field<ComboBox>(form, "calendarType").SelectedIndex = 1;
          OnDialog("MessageBoxForm", box => box.Close());
          Click(form, "btnWrite");

          ListBox errors = Field<ListBox>(form, "errorList");
          Assert.True(errors.Visible);
          // Each refusal is listed as "Error in Set" plus the setting name, Language before
          // ValidityCheck.
          Assert.Equal(new[] { "Error in SetLanguage", "Error in SetValidityCheck" }, errors.Items.Cast<string>());
        });
        Assert.Equal("1", terminal.Settings["CalendarType"]);
      });
    }

    [Fact]
    public void ResetResetsTheTerminal()
    {
      // The terminal runs in this process and prints "Terminal reset" when it gets the Reset
      // request, so console output is captured and restored before the assertion.
      TextWriter console = Console.Out;
      var printed = new StringWriter();
      Console.SetOut(printed);
      try
      {
        WithTerminal(terminal => Run(() =>
        {
          FrmMain form = ShowMain();
          Click(form, "btnRead");
          Click(form, "btnReset");
        }));
      }
      finally
      {
        Console.SetOut(console);
      }
      Assert.Contains("Terminal reset", printed.ToString());
    }

    [Fact]
    public void FreeScanIsEditableOnlyWhileIdentifyIsEnabled()
    {
      WithTerminal(terminal => Run(() =>
      {
        FrmMain form = ShowMain();
        Click(form, "btnRead");
        ComboBox identify = Field<ComboBox>(form, "identifyState");
        ComboBox freeScan = Field<ComboBox>(form, "freeScanState");

        // On a "T100+" the identify controls are enabled. Index 1 then disables freeScan and index
        // 0 enables it again.
        identify.SelectedIndex = 1;
        Assert.False(freeScan.Enabled);
        identify.SelectedIndex = 0;
        Assert.True(freeScan.Enabled);
      }), "T100+");
    }
  }
}
