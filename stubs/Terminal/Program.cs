// Stand-in for the time-attendance terminal, a device. It keeps its settings and the 64 KiB flash of
// its AT89C51 in memory for its run, answers the requests of stubs/EosClocks over TCP on
// 127.0.0.1, plays the chip's bootloader on the same connection, and answers the network module
// discovery on UDP. It prints each request it gets.
// Start: mono Terminal.exe [port=1001] [trt=1] [model=T100] [firmware=Ver2.9]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Terminal
{
  public class Terminal
  {
    /// <summary>
    /// The UDP port that FrmActiveNetworkModules sends its discovery to.
    /// </summary>
    public const int DiscoveryPort = 1001;

    public readonly byte[] Flash = new byte[0x10000];

    /// <summary>
    /// The bootloader's bytes by the two data bytes that read them (type 05 records): the signature
    /// bytes 0000 to 0003, the bootloader version 0F00, BSB 0701, SBV 0702 and EB 0706. Writes
    /// (type 03) keep the security level under 0500 and the bootloader jump under 0A04.
    /// </summary>
    public readonly Dictionary<int, byte> Bootloader = new Dictionary<int, byte>
    {
      { 0x0000, 0x58 }, { 0x0001, 0xD7 }, { 0x0002, 0xF7 }, { 0x0003, 0xFF },
      { 0x0F00, 0x21 }, { 0x0701, 0xFF }, { 0x0702, 0xFC }, { 0x0706, 0xFF }
    };

    /// <summary>
    /// The settings that requests read and set. Those whose value starts as a number take only
    /// numbers.
    /// </summary>
    public readonly Dictionary<string, string> Settings = new Dictionary<string, string>
    {
      { "BaudRate", "9600" }, { "ProtocolType", "1" }, { "Language", "ENGLISH" }, { "CalendarType", "0" },
      { "DayLightSaving", "0" }, { "ReapetCheck", "1" }, { "ReapetCheckRestaurant", "0" },
      { "ValidityCheck", "1" }, { "PCCheckState", "0" }, { "PCCheckType", "0" }, { "IdFormat", "0" },
      { "IdentifyState", "1" }, { "VerifyState", "0" }, { "FreeScanState", "0" }, { "StandbyWait", "10" },
      { "PrintReceipt", "1" }, { "ReserveState", "0" }, { "Print1ReceiptState", "0" }, { "SetupPassword", "1234" }
    };

    private readonly string _model;
    private readonly string _firmware;
    private readonly TcpListener _listener;
    private readonly UdpClient _discovery = new UdpClient();

    public Terminal(int port, int trt, string model, string firmware)
    {
      Settings["TRT"] = trt.ToString();
      _model = model;
      _firmware = firmware;
      _listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port
    {
      get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
    }

    public void Start()
    {
      _listener.Start();
      // Broadcasts reach only a socket bound to any address; other terminals may share the port.
      _discovery.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
      _discovery.Client.Bind(new IPEndPoint(IPAddress.Any, DiscoveryPort));
      new Thread(Accept) { IsBackground = true }.Start();
      new Thread(AnswerDiscovery) { IsBackground = true }.Start();
    }

    public void Stop()
    {
      _listener.Stop();
      _discovery.Close();
    }

    private void Accept()
    {
      try
      {
        while (true)
        {
          TcpClient client = _listener.AcceptTcpClient();
          new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
      }
      catch (SocketException)
      {
      }
    }

    private void AnswerDiscovery()
    {
      var sender = new IPEndPoint(IPAddress.Any, 0);
      try
      {
        while (true)
        {
          _discovery.Receive(ref sender);
          Console.WriteLine("Discovery from " + sender);
          // Nothing here may reach another machine.
          if (!IPAddress.IsLoopback(sender.Address))
            continue;
          byte[] reply = Encoding.ASCII.GetBytes(_model);
          _discovery.Send(reply, reply.Length, sender);
        }
      }
      catch (Exception)
      {
        // Stopped.
      }
    }

    private void Serve(TcpClient client)
    {
      var pending = new StringBuilder();
      var buffer = new byte[4096];
      using (client)
      {
        try
        {
          NetworkStream stream = client.GetStream();
          int count;
          while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
          {
            pending.Append(Encoding.ASCII.GetString(buffer, 0, count));
            string message;
            while ((message = NextMessage(pending)) != null)
            {
              Console.WriteLine(message.TrimEnd());
              string reply = Answer(message);
              if (reply != null)
                stream.Write(Encoding.ASCII.GetBytes(reply), 0, reply.Length);
            }
          }
        }
        catch (IOException)
        {
        }
      }
    }

    /// <summary>
    /// Takes one whole message off the front: "U", a ':' record, which has no line end and is
    /// framed by its length field, or a request line. Null while the message is incomplete.
    /// </summary>
    private static string NextMessage(StringBuilder pending)
    {
      string text = pending.ToString();
      int lineEnd = text.IndexOf("\r\n", StringComparison.Ordinal);
      int length = lineEnd < 0 ? -1 : lineEnd + 2;
      int dataLength;
      if (text.StartsWith("U"))
        length = 1;
      else if (text.StartsWith(":"))
        length = text.Length < 3 ? -1 : int.TryParse(text.Substring(1, 2), NumberStyles.HexNumber, null, out dataLength) ? 11 + 2 * dataLength : 3;

      if (length < 1 || length > text.Length)
        return null;
      pending.Remove(0, length);
      return text.Substring(0, length);
    }

    private string Answer(string message)
    {
      lock (Settings)
      {
        if (message == "U")
          return "U";
        if (message.StartsWith(":"))
          return AnswerRecord(message);
        return AnswerRequest(message.TrimEnd('\r', '\n'));
      }
    }

    /// <summary>
    /// Answers only requests for this terminal's TRT, from the address they came to.
    /// </summary>
    private string AnswerRequest(string request)
    {
      string address = "#" + Settings["TRT"] + " ";
      if (!request.StartsWith(address))
        return null;

      string[] parts = request.Substring(address.Length).Split(new[] { '=' }, 2);
      string answer;
      int number;
      if (parts.Length == 2)
      {
        bool valid = Settings.ContainsKey(parts[0]) && (!int.TryParse(Settings[parts[0]], out number) || int.TryParse(parts[1], out number));
        if (valid)
          Settings[parts[0]] = parts[1];
        answer = valid ? "OK" : "ERR";
      }
      else if (parts[0] == "Model")
        answer = _model;
      else if (parts[0] == "FirmwareVersion")
        answer = _firmware;
      else if (parts[0] == "DateTime")
        answer = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
      else if (parts[0] == "Reset")
      {
        Console.WriteLine("Terminal reset");
        answer = "OK";
      }
      else if (!Settings.TryGetValue(parts[0], out answer))
        answer = "ERR";

      return address + answer + "\r\n";
    }

    /// <summary>
    /// Answers a bootloader record with its echo and ".\r\n", with the data read before the dot,
    /// and "X\r\n" for a record it cannot take. A display request (type 04, last byte 00) gets its
    /// echo, "\r\n" and lines of "AAAA=" and up to 16 bytes; a blank check that finds a byte other
    /// than FF gets its address; a reset (type 03, 03) gets no answer.
    /// </summary>
    private string AnswerRecord(string record)
    {
      byte[] bytes;
      try
      {
        bytes = Enumerable.Range(0, (record.Length - 1) / 2).Select(i => Convert.ToByte(record.Substring(1 + 2 * i, 2), 16)).ToArray();
      }
      catch (FormatException)
      {
        return record + "X\r\n";
      }
      if (bytes.Length < 5 || bytes.Aggregate(0, (sum, b) => sum + b) % 256 != 0)
        return record + "X\r\n";

      int address = bytes[1] << 8 | bytes[2];
      byte[] data = bytes.Skip(4).Take(bytes[0]).ToArray();
      int key = data.Length >= 2 ? data[0] << 8 | data[1] : -1;
      int end = data.Length >= 4 ? data[2] << 8 | data[3] : -1;

      if (bytes[3] == 0x00 && address + data.Length <= Flash.Length)
        Array.Copy(data, 0, Flash, address, data.Length);
      else if (bytes[3] == 0x03 && key == 0x0700)
        for (int i = 0; i < Flash.Length; i++)
          Flash[i] = 0xFF;
      else if (bytes[3] == 0x03 && key == 0x0300)
      {
        Console.WriteLine("Terminal reset");
        return null;
      }
      else if (bytes[3] == 0x03 && key >> 8 == 0x05)
        Bootloader[0x0500] = data[1];
      else if (bytes[3] == 0x03 && key == 0x0A04 && data.Length == 3)
        Bootloader[0x0A04] = data[2];
      else if (bytes[3] == 0x04 && data.Length == 5 && key <= end && data[4] == 0x00)
      {
        var lines = new StringBuilder(record + "\r\n");
        for (int line = key; line <= end; line += 16)
          lines.Append(line.ToString("X4") + "=" + string.Concat(Flash.Skip(line).Take(Math.Min(16, end - line + 1)).Select(b => b.ToString("X2"))) + "\r\n");
        return lines.ToString();
      }
      else if (bytes[3] == 0x04 && data.Length == 5 && key <= end && data[4] == 0x01)
      {
        int used = Array.FindIndex(Flash, key, end - key + 1, b => b != 0xFF);
        if (used >= 0)
          return record + used.ToString("X4") + "\r\n";
      }
      else if (bytes[3] == 0x05 && Bootloader.ContainsKey(key))
        return record + Bootloader[key].ToString("X2") + ".\r\n";
      else if (bytes[3] != 0x01)
        return record + "X\r\n";

      return record + ".\r\n";
    }

    public static void Main(string[] args)
    {
      var terminal = new Terminal(args.Length > 0 ? int.Parse(args[0]) : 1001, args.Length > 1 ? int.Parse(args[1]) : 1,
        args.Length > 2 ? args[2] : "T100", args.Length > 3 ? args[3] : "Ver2.9");
      terminal.Start();
      Console.WriteLine("Terminal {0}, {1}, TRT {2}, on 127.0.0.1:{3}", terminal._model, terminal._firmware, terminal.Settings["TRT"], terminal.Port);
      Thread.Sleep(Timeout.Infinite);
    }
  }
}
