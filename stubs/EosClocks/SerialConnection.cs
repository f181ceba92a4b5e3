// Stand-in for SerialConnection of the outside clock library EosClocks, which no registry serves:
// serial port N is the device /dev/ttySN. Mono's SerialPort cannot open a pseudo-terminal, so the
// device is set up with stty and read and written as a file. A pseudo-terminal has no parity, so
// the parity is not used.
using System.Diagnostics;
using System.IO;
using System.IO.Ports;

namespace EosClocks
{
  public class SerialConnection : Connection
  {
    private readonly string _device;

    public SerialConnection(int port, int baudRate, Parity parity, int readTimeout, int writeTimeout)
      : base(readTimeout, writeTimeout)
    {
      _device = "/dev/ttyS" + port;
      BaudRate = baudRate;
    }

    protected override Stream Open()
    {
      if (!File.Exists(_device))
        return null;

      // Raw bytes, no echo, and a read that gives up after 0.1 s ("min 0 time 1").
      Process.Start("stty", string.Format("-F {0} {1} raw -echo min 0 time 1", _device, BaudRate)).WaitForExit();
      return new FileStream(_device, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
    }

    protected override int Read(Stream stream, byte[] buffer)
    {
      return stream.Read(buffer, 0, buffer.Length);
    }
  }
}
