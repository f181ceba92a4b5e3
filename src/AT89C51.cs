/*
 * Talks to a device over a Connection using ASCII records in Intel HEX form. Each command is ':'
 * plus hex fields closed by Checksum, and success means finding the sent command echoed in a reply
 * that ends with ".\r\n". Most queries go through SendCommandAndGetResultWithRetry and
 * GetPacketData, while erase and blank check wait a fixed time and read once. ParsIntelHexFile
 * builds the write records that ProgramDevice sends and VerifyProgram reads back, both reporting
 * through a ProgressBar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EosClocks;

namespace GaldaDex
{
  /// <summary>
  /// Picks the last data byte SetSecurityLevel sends: Level1 sends "00", any other value sends
  /// "01".
  /// </summary>
  public enum AtmelSecurityLevel
  {
    Level1 = 0,
    Level2 = 1
  }

  public class AT89C51
  {
    /// <summary>
    /// Replies are read up to this terminator. Success checks look for the command directly
    /// followed by it, and GetPacketData's two-character trim plus the callers' one-character trim
    /// together remove its three characters.
    /// </summary>
    private const string ResponseEndStr = ".\r\n";
    private readonly Connection _connection;

    public AT89C51(Connection connection)
    {
      _connection = connection;
    }

    /// <summary>
    /// Zero when no connection was given, so retry loops built on it make no attempt:
    /// SendCommandAndGetResultWithRetry returns empty and InitializeConnection returns false
    /// without touching the connection.
    /// </summary>
    public int RetryCount
    {
      get
      {
        return _connection != null ? _connection.RetryCount : 0;
      }
    }

    /// <summary>
    /// Intel HEX checksum: the two's complement of the byte sum of every hex pair after ':',
    /// wrapping at 256 and padded to two uppercase digits. For ":020000030300" the bytes sum to 8,
    /// giving "F8". An odd count of digits or a non-hex pair makes Substring or Convert throw.
    /// </summary>
    private string Checksum(string packet)
    {
      Byte checksum = 0;

      for (int position = 1; position < packet.Length; position += 2)
      {
        Byte value = Convert.ToByte(packet.Substring(position, 2), 16);
        checksum += (Byte)(~value + 1);
      }

      return checksum.ToString("X").PadLeft(2, '0');
    }

    /// <summary>
    /// The half-second wait lets late bytes of a failed exchange arrive before the buffer is
    /// discarded, so they do not pollute the next reply.
    /// </summary>
    private void ClearInputBuffer()
    {
      System.Threading.Thread.Sleep(500);
      _connection.ClearInputBuffer(false);
    }

    /// <summary>
    /// Handshake: sends "U" and succeeds when "U" comes back. An exception counts as a failed
    /// attempt, and the buffer is flushed before the next one.
    /// </summary>
    public bool InitializeConnection()
    {
      for (int retryCount = 0; retryCount < RetryCount; retryCount++)
      {
        try
        {
          _connection.SendCommandWithoutEncoding("U");
          if (_connection.GetResultWithoutDecoding("U") == "U")
            return true;
        }
        catch { }

        ClearInputBuffer();
      }

      return false;
    }

    /// <summary>
    /// Assumes the reply starts with the echoed command: it skips command.Length characters and
    /// drops the last two, leaving the data plus one trailing character that callers cut off.
    /// </summary>
    private string GetPacketData(string command, string packet)
    {
      return packet.Substring(command.Length, packet.Length - command.Length - 2);
    }

    public void ResetDevice()
    {
      string command = ":020000030300";
      command += Checksum(command);

      _connection.SendCommandWithoutEncoding(command);
    }

    /// <summary>
    /// A reply counts if it contains the command text anywhere. After RetryCount failures this
    /// returns string.Empty, which every caller treats as failure. Connection exceptions are not
    /// caught here.
    /// </summary>
    private string SendCommandAndGetResultWithRetry(string command)
    {
      for (int i = 0; i < RetryCount; i++)
      {
        _connection.SendCommandWithoutEncoding(command);

        var result = _connection.GetResultWithoutDecoding(ResponseEndStr);
        if (result.IndexOf(command) > -1)
          return result;

        ClearInputBuffer();
      }

      return string.Empty;
    }

    /// <summary>
    /// Reads four values whose command's last byte runs from 00 to 03 and joins their data in that
    /// order. A failed read ends the loop and returns what was gathered, possibly empty.
    /// </summary>
    public string ReadDeviceSignatureBytes()
    {
      string response = string.Empty;

      for (int i = 0; i < 4; i++)
      {
        string command = ":0200000500" + i.ToString().PadLeft(2, '0');
        command += Checksum(command);

        var result = SendCommandAndGetResultWithRetry(command);
        if (string.IsNullOrEmpty(result))
          break;

        result = GetPacketData(command, result);
        response += result.Substring(0, result.Length - 1);
      }

      return response;
    }

    /// <summary>
    /// Data "23" becomes "2.3" after the insert, and "1.2.3" once the prefix is added.
    /// </summary>
    public string ReadBootloaderVersion()
    {
      string command = ":020000050F00";
      command += Checksum(command);

      var result = SendCommandAndGetResultWithRetry(command);
      if (string.IsNullOrEmpty(result))
        return string.Empty;

      result = GetPacketData(command, result);
      return "1." + result.Substring(0, result.Length - 1).Insert(1, ".");
    }

    /// <summary>
    /// Returns the reply data without its trailing character, or empty on failure. ReadEB and
    /// ReadSBV differ only in the last command byte: 06 and 02 instead of 01.
    /// </summary>
    public string ReadBSB()
    {
      string command = ":020000050701";
      command += Checksum(command);

      var result = SendCommandAndGetResultWithRetry(command);
      if (string.IsNullOrEmpty(result))
        return string.Empty;

      result = GetPacketData(command, result);
      return result.Substring(0, result.Length - 1);
    }

    public string ReadEB()
    {
      string command = ":020000050706";
      command += Checksum(command);

      var result = SendCommandAndGetResultWithRetry(command);
      if (string.IsNullOrEmpty(result))
        return string.Empty;

      result = GetPacketData(command, result);
      return result.Substring(0, result.Length - 1);
    }

    public string ReadSBV()
    {
      string command = ":020000050702";
      command += Checksum(command);

      var result = SendCommandAndGetResultWithRetry(command);
      if (string.IsNullOrEmpty(result))
        return string.Empty;

      result = GetPacketData(command, result);
      return result.Substring(0, result.Length - 1);
    }

    /// <summary>
    /// Enable sends "00" and disable sends "01"; true only means the command was echoed.
    /// </summary>
    public bool EnableDisableBootLoaderJump(bool enable)
    {
      string command = ":030000030A04";
      command += enable ? "00" : "01";
      command += Checksum(command);

      var result = SendCommandAndGetResultWithRetry(command);
      if (string.IsNullOrEmpty(result))
        return false;

      return true;
    }

    /// <summary>
    /// Sends once, then waits five seconds while pumping UI messages each second, and reads a
    /// single reply with no retry.
    /// </summary>
    public bool FullChipErase()
    {
      string command = ":020000030700";
      command += Checksum(command);

      _connection.SendCommandWithoutEncoding(command);
      for (int k = 0; k < 5; k++)
      {
        System.Threading.Thread.Sleep(1000);
        Application.DoEvents();  
      }

      var result = _connection.GetResultWithoutDecoding(ResponseEndStr);
      if (result.IndexOf(command + ResponseEndStr) > -1)
        return true;

      return false;
    }

    /// <summary>
    /// Covers addresses 0000 to FFFF with last byte 01. It blocks the calling thread for the whole
    /// two seconds before its single read.
    /// </summary>
    public bool BlankCheckDevice()
    {
      string command = ":050000040000FFFF01";
      command += Checksum(command);

      _connection.SendCommandWithoutEncoding(command);
      System.Threading.Thread.Sleep(2000);

      var result = _connection.GetResultWithoutDecoding(ResponseEndStr);
      if (result.IndexOf(command + ResponseEndStr) > -1)
        return true;

      return false;
    }

    /// <summary>
    /// Merges a hex file's records into write records of at most maxPacketSize bytes. A record
    /// joins only when it starts exactly where the current packet ends. Each packet is rebuilt as
    /// ':' + length + start address + "00" + data + checksum, and the list ends with the end
    /// record. The method returns null when reading or parsing throws.
    /// </summary>
    public List<string> ParsIntelHexFile(string fileName, int maxPacketSize)
    {
      var hexData = new List<string>();
      int oldOffset = -1;
      int packetLength = 0;
      string packet = string.Empty;
      string line;

      try
      {
        using (TextReader tr = new StreamReader(fileName))
        {
          while (true)
          {
            line = tr.ReadLine();
            // An empty line or the end of the stream ends the records as the end record does, so the
            // last packet is still added; before any record it returns the empty list.
            if (string.IsNullOrEmpty(line))
            {
              if (oldOffset == -1)
                return hexData;
              line = ":00000001FF";
            }

            if (line == ":00000001FF")
              break;

            // The record type at characters 7–8 is never read, so every line other than the exact
            // end record is merged as data.
            int dataLength = Convert.ToInt32(line.Substring(1, 2), 16);
            int offset = Convert.ToInt32(line.Substring(3, 4), 16);
            if (oldOffset == -1)
              oldOffset = offset;

            string data = line.Substring(9, dataLength * 2);
            // With maxPacketSize 32 and 16-byte records at 0000, 0010 and 0020, the first two join
            // (0+16 == 0x10, 32 <= 32). The third fails the size test, so ":20000000"+data is
            // emitted and a new packet starts at 0020 holding 16 bytes.
            if ((((oldOffset + packetLength) == offset) && ((packetLength + dataLength) <= maxPacketSize)))
            {
              packet += data;
              packetLength += dataLength;
            }
            else
            {
              packet = ":" + packetLength.ToString("X").PadLeft(2, '0') + oldOffset.ToString("X").PadLeft(4, '0') + "00" + packet;
              packet += Checksum(packet);
              hexData.Add(packet);
              
              oldOffset = offset;
              packetLength = dataLength;
              packet = data;
            }
          }

          // Flushes the packet still being built and then appends the end record, so ProgramDevice
          // sends it last.
          packet = ":" + packetLength.ToString("X").PadLeft(2, '0') + oldOffset.ToString("X").PadLeft(4, '0') + "00" + packet;
          packet += Checksum(packet);
          hexData.Add(packet);

          hexData.Add(line);
        }
      }
      catch
      {
        return null;
      }

      return hexData;
    }

    /// <summary>
    /// Sends records in order and steps progressBar after each confirmed one. With writeDelay &gt;
    /// 0, the record goes one character at a time with that many milliseconds between characters.
    /// With verify, the reply must hold the record followed by the terminator; without it there is
    /// a 20 ms pause and no read. A record that fails every attempt stops the run and returns
    /// false.
    /// </summary>
    public bool ProgramDevice(List<string> hexData, int writeDelay, bool verify, ProgressBar progressBar)
    {
      progressBar.Minimum = 0;
      progressBar.Maximum = hexData.Count;
      progressBar.Value = 0;
      progressBar.Style = ProgressBarStyle.Blocks;
      progressBar.Step = 1;
      Application.DoEvents();

      bool errorOccurrd = false;

      for (int row = 0; row < hexData.Count; row++)
      {
        for (int retryCount = 0; retryCount < _connection.RetryCount; retryCount++)
        {
          errorOccurrd = false;

          try
          {
            if (writeDelay > 0)
            {
              for (int i = 0; i < hexData[row].Length; i++)
              {
                _connection.SendCommandWithoutEncoding(hexData[row][i].ToString());
                System.Threading.Thread.Sleep(writeDelay);
              }
            }
            else
              _connection.SendCommandWithoutEncoding(hexData[row]);

            if (verify)
            {
              string result = _connection.GetResultWithoutDecoding(ResponseEndStr);
              if (result.IndexOf(hexData[row] + ResponseEndStr) == -1)
                errorOccurrd = true;
            }
            else
              System.Threading.Thread.Sleep(20);

            // A mismatched echo waits and flushes before the next attempt, while an exception goes
            // straight to the next attempt.
            if (errorOccurrd)
            {
              System.Threading.Thread.Sleep(500);
              _connection.ClearInputBuffer(false);
            }
            else
              break;
          }
          catch
          {
            errorOccurrd = true;
          }
        }

        if (errorOccurrd)
          break;

        progressBar.PerformStep();
        Application.DoEvents();
      }

      _connection.ClearInputBuffer();
      return !errorOccurrd;
    }

    /// <summary>
    /// Skips the end record. For each other record it requests the record's address range and reads
    /// the expected number of characters. It then joins the data parts of the reply's lines and
    /// compares them with the record's data, and a mismatch, short read or exception triggers a
    /// retry.
    /// </summary>
    public bool VerifyProgram(List<string> hexData, ProgressBar progressBar)
    {
      progressBar.Minimum = 0;
      progressBar.Maximum = hexData.Count;
      progressBar.Value = 0;
      progressBar.Style = ProgressBarStyle.Blocks;
      progressBar.Step = 1;
      Application.DoEvents();

      bool errorOccurrd = false;

      for (int row = 0; row < hexData.Count; row++)
      {
        if (hexData[row] != ":00000001FF")
        {
          for (int retryCount = 0; retryCount < _connection.RetryCount; retryCount++)
          {
            errorOccurrd = false;

            try
            {
              int packetLength = Convert.ToInt32(hexData[row].Substring(1, 2), 16);
              int startAddress = Convert.ToInt32(hexData[row].Substring(3, 4), 16);
              string data = hexData[row].Substring(9, packetLength * 2);
              
              // For 0x20 bytes at 0000 this is ":050000040000001F00" with checksum "D8". It
              // differs from BlankCheckDevice's record only in its range and its last byte, 00.
              string commandEA = ":05000004" + startAddress.ToString("X").PadLeft(4, '0') + (startAddress + packetLength - 1).ToString("X").PadLeft(4, '0') + "00";
              commandEA += Checksum(commandEA);
              _connection.SendCommandWithoutEncoding(commandEA);
              
              string result = _connection.GetResultWithoutDecoding(commandEA.Length + ResponseEndStr.Length - 1);
              if (result.IndexOf(commandEA + ResponseEndStr) > -1)
                errorOccurrd = true;

              // A full 16-byte reply line is 39 characters: five before the data, 32 hex digits
              // and "\r\n". A partial line has two characters per byte plus the same seven, so
              // 0x20 bytes expect 78 characters and 20 bytes expect 39 + 15 = 54.
              int expectedResultLength = ((packetLength / 16) * 39);
              int remainder = (packetLength % 16);
              if (remainder > 0)
                expectedResultLength += (remainder * 2) + 7;
              
              result = _connection.GetResultWithoutDecoding(expectedResultLength);
              if (result.Length < expectedResultLength)
                errorOccurrd = true;

              string resultData = string.Empty;
              // Splitting on '\n' leaves an empty piece after the last line, which is skipped.
              // From each line, the text between position 5 and its '\r' is kept.
              string[] items = result.Split('\n');
              for (int i = 0; i < items.Length; i++)
              {
                if (!string.IsNullOrEmpty(items[i]))
                  resultData += items[i].Substring(5, items[i].IndexOf('\r') - 5);
              }

              if (resultData != data)
                errorOccurrd = true;
            }
            catch
            {
              errorOccurrd = true;
            }

            if (!errorOccurrd)
              break;

            System.Threading.Thread.Sleep(500);
            _connection.ClearInputBuffer(false);
          }
        }

        if (errorOccurrd)
          break;

        progressBar.PerformStep();
        Application.DoEvents();
      }

      _connection.ClearInputBuffer();
      return !errorOccurrd;
    }

    /// <summary>
    /// Level1 gives bytes 02+03+05+00 = 0x0A, so the record is ":020000030500F6"; Level2 ends
    /// "01F5". True only means the command was echoed.
    /// </summary>
    public bool SetSecurityLevel(AtmelSecurityLevel securityLevel)
    {
      string command = ":0200000305";
      command += (securityLevel == AtmelSecurityLevel.Level1 ? "00" : "01");
      command += Checksum(command);

      var result = SendCommandAndGetResultWithRetry(command);
      if (string.IsNullOrEmpty(result))
        return false;

      return true;
    }
  }
}
