using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using GaldaDex.Properties;

namespace GaldaDex
{
  public partial class FrmActiveNetworkModules : Form
  {
    /// <summary>
    /// The UDP port that network modules answer the discovery on.
    /// </summary>
    private const int DiscoveryPort = 1001;

    public FrmActiveNetworkModules()
    {
      InitializeComponent();
    }

    public string GetSelectedIPAddress()
    {
      return modules.SelectedItem.ToString();
    }

    /// <summary>
    /// Sends one discovery datagram to the broadcast address of the settings and lists the
    /// address of each module that answers within a second.
    /// </summary>
    private void FrmActiveNetworkModules_Load(object sender, EventArgs e)
    {
      using (var udp = new UdpClient())
      {
        try
        {
          udp.EnableBroadcast = true;
          byte[] request = Encoding.ASCII.GetBytes("DISCOVER");
          udp.Send(request, request.Length, new IPEndPoint(IPAddress.Parse(Settings.Default.BroadcastAddress), DiscoveryPort));

          DateTime deadline = DateTime.Now.AddSeconds(1);
          TimeSpan left;
          while ((left = deadline - DateTime.Now) > TimeSpan.Zero && udp.Client.Poll((int)left.TotalMilliseconds * 1000, SelectMode.SelectRead))
          {
            var module = new IPEndPoint(IPAddress.Any, 0);
            udp.Receive(ref module);
            if (!modules.Items.Contains(module.Address.ToString()))
              modules.Items.Add(module.Address.ToString());
          }
        }
        catch (Exception)
        {
          // No network, or no address in the setting: the list stays empty.
        }
      }

      modules.SelectedIndex = (modules.Items.Count > 0) ? 0 : -1;
      btnOK.Enabled = (modules.Items.Count > 0);
    }
  }
}
