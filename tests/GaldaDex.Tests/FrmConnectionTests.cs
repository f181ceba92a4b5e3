/*
 * Drives the connection dialog and its network-module list against an in-process Terminal, reading
 * private controls by field name through Ui. ShowConnection loads the dialog from
 * Settings.Default, which WithTerminal has just saved for TCP/IP to the terminal's port, so each
 * test starts from a known connection. Test Connection is checked over TCP, over a serial
 * pseudo-terminal that socat links to the same port, and after the terminal has stopped. Discovery
 * reaches the terminal's UDP listener because UseTerminal saves a loopback broadcast address.
 */
using System;
using System.Diagnostics;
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
  public class FrmConnectionTests
  {
    /// <summary>
    /// Opens the dialog as FrmMain does, with the saved settings.
    /// </summary>
    private static FrmConnection ShowConnection()
    {
      var form = new FrmConnection();
      form.ConnectionType = Settings.Default.ConnectionType;
      form.IPAddress = Settings.Default.IPAddress;
      form.IPPort = Settings.Default.IPPort;
      form.TRTAddress = Settings.Default.TRTAddress;
      form.Show();
      return form;
    }

    [Fact]
    public void ConnectionTypeEnablesItsOwnFieldsAnd485ShowsTrt()
    {
      Run(() =>
      {
        FrmConnection form = ShowConnection();
        form.ConnectionType = 0;
        Assert.True(Field<ComboBox>(form, "baudRate").Enabled);
        Assert.False(Field<IPTextBox>(form, "ipAddress").Enabled);
        Assert.False(Field<Button>(form, "btnShowActiveNetworkModules").Enabled);

        form.ConnectionType = 1;
        Assert.False(Field<ComboBox>(form, "baudRate").Enabled);
        Assert.True(Field<IPTextBox>(form, "ipAddress").Enabled);
        Assert.True(Field<NumericTextBox>(form, "ipPort").Enabled);

        Field<ComboBox>(form, "protocolType").SelectedItem = "232";
        Assert.False(Field<NumericTextBox>(form, "trt").Visible);
        Field<ComboBox>(form, "protocolType").SelectedItem = "485";
        Assert.True(Field<NumericTextBox>(form, "trt").Visible);
      });
    }

    /// <summary>
    /// This machine's TCP connections to the port that are still established.
    /// </summary>
    private static int OpenConnections(int port)
    {
      // Each line after the header lists the local address, then the remote address as hex IP:PORT
      // in the third field and the state in the fourth, where 01 is ESTABLISHED. Port 1001 is
      // matched as ":03E9". Because the remote port is compared, only client-side sockets are
      // counted, not the terminal's accepted ones.
      return File.ReadAllLines("/proc/net/tcp").Skip(1)
        .Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        .Count(fields => fields[2].EndsWith(":" + port.ToString("X4")) && fields[3] == "01");
    }

    [Fact]
    public void TestConnectionOverTcpShowsModelFirmwareAndDate()
    {
      WithTerminal(terminal => Run(() =>
      {
        FrmConnection form = ShowConnection();
        Click(form, "btnTestConnection");
        // The pattern ends at minutes, so the seconds that the terminal's DateTime answer carries
        // must not appear in the label.
        Assert.Matches(@"^T100 Ver2\.9\r?\n\d{4}/\d{2}/\d{2} \d{2}:\d{2}$", Field<Label>(form, "lblResult").Text);
        // Zero here means the dialog closed its socket once the answer arrived.
        Assert.Equal(0, OpenConnections(terminal.Port));
      }));

      // WithTerminal has stopped the terminal, but the saved settings still name its port, so the
      // same click must now fail.
      Run(() =>
      {
        FrmConnection form = ShowConnection();
        Click(form, "btnTestConnection");
        Assert.Equal("Connection Error", Field<Label>(form, "lblResult").Text);
      });
    }

    [Fact]
    public void TestConnectionOverSerialLinkShowsModel()
    {
      WithTerminal(terminal =>
      {
        // A serial port linked to the terminal, as the README does it.
        Process socat = Process.Start("socat", "pty,link=/dev/ttyS57,raw,echo=0 tcp:127.0.0.1:" + terminal.Port);
        try
        {
          // Waits up to 50 × 100 ms = 5 s for socat to create the link before the form opens it.
          for (int i = 0; i < 50 && !File.Exists("/dev/ttyS57"); i++)
            Thread.Sleep(100);
          Run(() =>
          {
            var form = new FrmConnection();
            form.ConnectionType = 0;
            form.SerialPort = 57;
            form.Show();
            // The port number must survive Show, which means the dialog keeps the port that
            // matches the /dev/ttyS57 link.
            Assert.Equal(57, form.SerialPort);

            Click(form, "btnTestConnection");
            Assert.StartsWith("T100 Ver2.9", Field<Label>(form, "lblResult").Text);
          });
        }
        finally
        {
          // The link is deleted as well as the process killed, so a later run can create the same
          // name again.
          socat.Kill();
          File.Delete("/dev/ttyS57");
        }
      });
    }

    [Fact]
    public void NetworkModulesOkPutsTheAddressAndCancelKeepsIt()
    {
      WithTerminal(terminal => Run(() =>
      {
        Settings.Default.IPAddress = "...";
        FrmConnection form = ShowConnection();
        // The handler is registered before the click because the click opens a modal dialog that
        // blocks until the timer acts on it.
        OnDialog("FrmActiveNetworkModules", dialog => Click(dialog, "btnOK"));
        Click(form, "btnShowActiveNetworkModules");
        Assert.Equal("127.0.0.1", form.IPAddress);

        Click(form, "btnTestConnection");
        Assert.StartsWith("T100", Field<Label>(form, "lblResult").Text);
      }));

      // The terminal has stopped by now, so discovery gets no reply, the list stays empty and
      // Cancel must leave the typed address untouched.
      Run(() =>
      {
        FrmConnection form = ShowConnection();
        form.IPAddress = "127.0.0.9";
        int listed = -1;
        OnDialog("FrmActiveNetworkModules", dialog =>
        {
          listed = Field<ListBox>(dialog, "modules").Items.Count;
          Click(dialog, "bntCancel");
        });
        Click(form, "btnShowActiveNetworkModules");
        Assert.Equal(0, listed);
        Assert.Equal("127.0.0.9", form.IPAddress);
      });
    }
  }
}
