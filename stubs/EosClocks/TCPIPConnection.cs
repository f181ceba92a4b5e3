// Stand-in for TCPIPConnection of the outside clock library EosClocks, which no registry serves: a
// TCP line to the terminal's network module.
using System.IO;
using System.Net.Sockets;

namespace EosClocks
{
  public class TCPIPConnection : Connection
  {
    private readonly string _ip;
    private readonly int _port;
    private TcpClient _client;

    public TCPIPConnection(string ip, int port, int readTimeout, int writeTimeout)
      : base(readTimeout, writeTimeout)
    {
      _ip = ip;
      _port = port;
    }

    protected override Stream Open()
    {
      _client = new TcpClient();
      if (!_client.ConnectAsync(_ip, _port).Wait(ReadTimeout))
      {
        _client.Close();
        return null;
      }
      _client.SendTimeout = WriteTimeout;
      return _client.GetStream();
    }

    protected override int Read(Stream stream, byte[] buffer)
    {
      if (!_client.Client.Poll(100000, SelectMode.SelectRead))
        return 0;

      int count = stream.Read(buffer, 0, buffer.Length);
      // Readable with nothing to read: the other side has closed.
      if (count == 0)
        throw new IOException("The terminal closed the connection.");
      return count;
    }
  }
}
