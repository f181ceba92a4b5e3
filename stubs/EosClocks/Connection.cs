// Stand-in for Connection of the outside clock library EosClocks, which no registry serves: the
// base of SerialConnection and TCPIPConnection. It opens its line on first use when Connect was not
// called or the line was lost; a line with nothing behind it throws nowhere, it just brings no
// reply.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace EosClocks
{
  public abstract class Connection
  {
    private readonly StringBuilder _input = new StringBuilder();
    private readonly byte[] _buffer = new byte[4096];
    private Stream _stream;

    protected Connection(int readTimeout, int writeTimeout)
    {
      ReadTimeout = readTimeout;
      WriteTimeout = writeTimeout;
    }

    protected int ReadTimeout { get; private set; }

    protected int WriteTimeout { get; private set; }

    public int BaudRate { get; set; }

    public int RetryCount
    {
      get
      {
        return 3;
      }
    }

    /// <summary>
    /// Opens the line, or returns null when nothing answers.
    /// </summary>
    protected abstract Stream Open();

    /// <summary>
    /// Waits about 100 ms at most for input and reads what has come, 0 bytes when nothing has.
    /// </summary>
    protected abstract int Read(Stream stream, byte[] buffer);

    public void Connect()
    {
      Disconnect();
      try
      {
        _stream = Open();
      }
      catch (Exception)
      {
        _stream = null;
      }
    }

    public void Disconnect()
    {
      if (_stream != null)
        _stream.Close();
      _stream = null;
      _input.Clear();
    }

    /// <summary>
    /// Waits the given time, then drops what has come and not been read; false does not wait.
    /// </summary>
    public void ClearInputBuffer(bool wait = true)
    {
      if (wait)
        Thread.Sleep(500);
      while (Receive() > 0)
      {
      }
      _input.Clear();
    }

    public void SendCommandWithoutEncoding(string command)
    {
      if (_stream == null)
        Connect();
      if (_stream == null)
        return;

      byte[] bytes = Encoding.ASCII.GetBytes(command);
      try
      {
        _stream.Write(bytes, 0, bytes.Length);
        _stream.Flush();
      }
      catch (Exception)
      {
        Disconnect();
      }
    }

    /// <summary>
    /// Reads until the text has come and returns what came up to its end; after the read timeout it
    /// returns what has come.
    /// </summary>
    public string GetResultWithoutDecoding(string end)
    {
      return Take(text =>
      {
        int position = text.IndexOf(end, StringComparison.Ordinal);
        return position < 0 ? -1 : position + end.Length;
      });
    }

    /// <summary>
    /// Reads that many characters, or what has come when the read timeout passes.
    /// </summary>
    public string GetResultWithoutDecoding(int count)
    {
      return Take(text => text.Length >= count ? count : -1);
    }

    /// <summary>
    /// The length function gives how much of the input makes the result, or -1 until enough has
    /// come.
    /// </summary>
    private string Take(Func<string, int> length)
    {
      DateTime deadline = DateTime.Now.AddMilliseconds(ReadTimeout);
      int taken;
      while ((taken = length(_input.ToString())) < 0 && _stream != null && DateTime.Now < deadline)
        Receive();

      if (taken < 0)
        taken = _input.Length;
      string result = _input.ToString(0, taken);
      _input.Remove(0, taken);
      return result;
    }

    private int Receive()
    {
      if (_stream == null)
        return 0;

      try
      {
        int count = Read(_stream, _buffer);
        _input.Append(Encoding.ASCII.GetString(_buffer, 0, count));
        return count;
      }
      catch (Exception)
      {
        // The line is lost; the next command opens it again.
        _stream.Close();
        _stream = null;
        return 0;
      }
    }
  }
}
