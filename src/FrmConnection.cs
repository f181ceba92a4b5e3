/*
 * Dialog for choosing and testing a device connection. The constructor fills the port, parity and
 * baud lists, and the public properties map these controls to typed values. The radio buttons
 * enable either the serial or the TCP/IP controls, and the protocol list shows the TRT field only
 * for its first entry. Test Connection builds a SerialConnection or TCPIPConnection from the
 * current values and asks a Clock for its model, firmware and time.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text.RegularExpressions;
using EosClocks;

namespace GaldaDex
{
  public partial class FrmConnection : Form
  {
    public FrmConnection()
    {
      InitializeComponent();

      serialPorts.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
      // Stays -1 when no port exists. SerialPort then reports 0, and Test Connection stops without
      // connecting.
      serialPorts.SelectedIndex = (serialPorts.Items.Count > 0) ? 0 : -1;
      // Enum.GetNames lists Parity names in value order (None, Odd, Even, Mark, Space), so a list
      // index equals the enum value that the Parity property casts to and from.
      parity.Items.AddRange(Enum.GetNames(typeof(Parity)));
      parity.SelectedIndex = (parity.Items.Count > 0) ? 0 : -1;
      // Index 3 is "9600" in the designer's list. Selecting protocol index 0 fires
      // protocolType_SelectedIndexChanged, which shows the TRT field.
      baudRate.SelectedIndex = 3;
      protocolType.SelectedIndex = 0;
    }

    #region Public Properties

    /// <summary>
    /// 0 means serial, and any other value selects TCP/IP.
    /// </summary>
    public int ConnectionType
    {
      get
      {
        return (serial.Checked ? 0 : 1);
      }
      set
      {
        if (value == 0)
          serial.Checked = true;
        else
          tcpIp.Checked = true;
      }
    }
    
    /// <summary>
    /// A port's number is read from the digits at the end of its name, so "COM12" and "/dev/ttyS12"
    /// give 12, and a name without them makes Convert throw. The getter returns 0 with nothing
    /// selected. The setter leaves the selection unchanged when no port matches.
    /// </summary>
    public int SerialPort
    {
      get
      {
        return ((serialPorts.SelectedIndex != -1) ? PortNumber(serialPorts.Items[serialPorts.SelectedIndex].ToString()) : 0);
      }
      set
      {
        for (int i = 0; i < serialPorts.Items.Count; i++)
        {
          if (PortNumber(serialPorts.Items[i].ToString()) == value)
          {
            serialPorts.SelectedIndex = i;
            return;
          }
        }
      }
    }

    private static int PortNumber(string portName)
    {
      return Convert.ToInt32(Regex.Match(portName, @"\d+$").Value);
    }

    /// <summary>
    /// The getter throws when nothing is selected. The setter leaves the selection unchanged when
    /// the rate is not in the list.
    /// </summary>
    public int BaudRate
    {
      get
      {
        return Convert.ToInt32(baudRate.Items[baudRate.SelectedIndex].ToString());
      }
      set
      {
        for (int i = 0; i < baudRate.Items.Count; i++)
        {
          if (Convert.ToInt32(baudRate.Items[i].ToString()) == value)
          {
            baudRate.SelectedIndex = i;
            return;
          }
        }
      }
    }

    public Parity Parity
    {
      get
      {
        return (Parity)parity.SelectedIndex;
      }
      set
      {
        parity.SelectedIndex = (int)value;
      }
    }

    public string IPAddress
    {
      get
      {
        return ipAddress.IP;
      }
      set
      {
        ipAddress.IP = value;
      }
    }
    
    /// <summary>
    /// Convert.ToInt32 throws when the box text is not an integer; TRTAddress behaves the same way.
    /// </summary>
    public int IPPort
    {
      get
      {
        return Convert.ToInt32(ipPort.Text);
      }
      set
      {
        ipPort.Text = value.ToString();
      }
    }

    /// <summary>
    /// Index 0 ("485") maps to Com485 and index 1 ("232") to Tcp. Any other index or value falls
    /// back to Com485 and index 0.
    /// </summary>
    public ProtocolType ProtocolType
    {
      get
      {
        switch (protocolType.SelectedIndex)
        {
        case 0:
          return ProtocolType.Com485;
        case 1:
          return ProtocolType.Tcp;
        default:
          return ProtocolType.Com485;
        }
      }
      set
      {
        switch (value)
        {
        case ProtocolType.Com485:
          protocolType.SelectedIndex = 0;
          break;

        case ProtocolType.Tcp:
          protocolType.SelectedIndex = 1;
          break;
        
        default:
          protocolType.SelectedIndex = 0;
          break;
        }
      }
    }

    public int TRTAddress
    {
      get
      {
        return Convert.ToInt32(trt.Text);
      }
      set
      {
        trt.Text = value.ToString();
      }
    }

    #endregion

    #region Buttons Handlers

    /// <summary>
    /// Handles CheckedChanged of both radio buttons, enabling only the chosen connection type's
    /// controls.
    /// </summary>
    private void serial_CheckedChanged(object sender, EventArgs e)
    {
      label1.Enabled = serial.Checked;
      label2.Enabled = serial.Checked;
      label6.Enabled = serial.Checked;
      serialPorts.Enabled = serial.Checked;
      baudRate.Enabled = serial.Checked;
      parity.Enabled = serial.Checked;

      label3.Enabled = tcpIp.Checked;
      label5.Enabled = tcpIp.Checked;
      ipAddress.Enabled = tcpIp.Checked;
      btnShowActiveNetworkModules.Enabled = tcpIp.Checked;
      ipPort.Enabled = tcpIp.Checked;
    }

    private void protocolType_SelectedIndexChanged(object sender, EventArgs e)
    {
      label7.Visible = (protocolType.SelectedIndex == 0);
      trt.Visible = (protocolType.SelectedIndex == 0);
    }

    private void btnTestConnection_Click(object sender, EventArgs e)
    {
      // DoEvents paints this text before the blocking work starts. With serial chosen and no port,
      // the method returns and leaves the text showing.
      lblResult.Text = "Please wait ...";
      Application.DoEvents();

      Connection connection;

      if (serial.Checked)
      {
        if (serialPorts.SelectedIndex == -1)
          return;

        connection = new SerialConnection(SerialPort, BaudRate, Parity, 10000, 1000);
      }
      else
        connection = new TCPIPConnection(IPAddress, IPPort, 10000, 1000);

      connection.Connect();
      if (connection is SerialConnection)
        connection.BaudRate = BaudRate;

      // TRTAddress is read here for either connection type. The clock's Disconnect runs whether or
      // not the test succeeded.
      Clock clock = new Clock(connection, ProtocolType, TRTAddress, ProtocolType.BSI4_Binary);
      if (clock.TestConnection())
        lblResult.Text = clock.GetModel() + " " + clock.GetFirmwareVersion() + Environment.NewLine + clock.GetDateTime().ToString("yyyy/MM/dd HH:mm");
      else
        lblResult.Text = "Connection Error";
      clock.Disconnect();
    }

    private void btnShowActiveNetworkModules_Click(object sender, EventArgs e)
    {
      // Copies the picked address only on OK, and disposes the dialog either way.
      var frm = new FrmActiveNetworkModules();
      if (frm.ShowDialog() == DialogResult.OK)
        ipAddress.IP = frm.GetSelectedIPAddress();
      frm.Dispose();
    }

    #endregion
  }
}
