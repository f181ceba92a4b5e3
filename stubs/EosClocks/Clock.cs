// Stand-in for Clock of the outside clock library EosClocks, which no registry serves. Each call is
// one request line to the terminal at TRTAdress, "#<trt> <name>" to read a value or
// "#<trt> <name>=<value>" to set it, and one reply line "#<trt> <answer>"; a set is confirmed by
// the answer "OK". Numbers, flags (1 or 0) and enums go as decimal text. The terminal stand-in in
// stubs/Terminal answers these requests on both protocols.
using System;
using System.Globalization;

namespace EosClocks
{
  public class Clock
  {
    private const string LineEnd = "\r\n";
    private readonly Connection _connection;

    public Clock(Connection connection, ProtocolType protocolType, int trtAddress, ProtocolType dataProtocolType)
    {
      _connection = connection;
      TRTAdress = trtAddress;
    }

    public int TRTAdress { get; set; }

    /// <summary>
    /// The terminal's answer, or null when it gave none.
    /// </summary>
    private string Request(string request)
    {
      string address = "#" + TRTAdress + " ";
      _connection.ClearInputBuffer(false);
      _connection.SendCommandWithoutEncoding(address + request + LineEnd);

      string reply = _connection.GetResultWithoutDecoding(LineEnd);
      if (!reply.StartsWith(address, StringComparison.Ordinal) || !reply.EndsWith(LineEnd, StringComparison.Ordinal))
        return null;
      return reply.Substring(address.Length, reply.Length - address.Length - LineEnd.Length);
    }

    private int GetNumber(string name)
    {
      int value;
      int.TryParse(Request(name), out value);
      return value;
    }

    private bool Set(string name, object value)
    {
      return Request(name + "=" + value) == "OK";
    }

    public bool TestConnection()
    {
      return Request("Model") != null;
    }

    public bool Reset()
    {
      return Request("Reset") == "OK";
    }

    public void Disconnect()
    {
      _connection.Disconnect();
    }

    public string GetModel()
    {
      return Request("Model");
    }

    public string GetFirmwareVersion()
    {
      return Request("FirmwareVersion");
    }

    public DateTime GetDateTime()
    {
      DateTime value;
      DateTime.TryParseExact(Request("DateTime"), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
      return value;
    }

    public int GetBaudRate() { return GetNumber("BaudRate"); }
    public bool SetBaudRate(int value) { return Set("BaudRate", value); }

    public ProtocolType GetProtocolType() { return (ProtocolType)GetNumber("ProtocolType"); }
    public bool SetProtocolType(ProtocolType value) { return Set("ProtocolType", (int)value); }

    public int GetTRT() { return GetNumber("TRT"); }
    public bool SetTRT(int value) { return Set("TRT", value); }

    public string GetLanguage() { return Request("Language"); }
    public bool SetLanguage(string value) { return Set("Language", value); }

    public DateType GetCalendarType() { return (DateType)GetNumber("CalendarType"); }
    public bool SetCalendarType(DateType value) { return Set("CalendarType", (int)value); }

    public bool GetDayLightSaving() { return GetNumber("DayLightSaving") == 1; }
    public bool SetDayLightSaving(bool value) { return Set("DayLightSaving", value ? 1 : 0); }

    public int GetReapetCheck() { return GetNumber("ReapetCheck"); }
    public bool SetReapetCheck(int value) { return Set("ReapetCheck", value); }

    public bool GetReapetCheckRestaurant() { return GetNumber("ReapetCheckRestaurant") == 1; }
    public bool SetReapetCheckRestaurant(bool value) { return Set("ReapetCheckRestaurant", value ? 1 : 0); }

    public bool GetValidityCheck() { return GetNumber("ValidityCheck") == 1; }
    public bool SetValidityCheck(bool value) { return Set("ValidityCheck", value ? 1 : 0); }

    public bool GetPCCheckState() { return GetNumber("PCCheckState") == 1; }
    public bool SetPCCheckState(bool value) { return Set("PCCheckState", value ? 1 : 0); }

    public PCCheckType GetPCCheckType() { return (PCCheckType)GetNumber("PCCheckType"); }
    public bool SetPCCheckType(PCCheckType value) { return Set("PCCheckType", (int)value); }

    public ClockIdFormat GetIdFromat() { return (ClockIdFormat)GetNumber("IdFormat"); }
    public bool SetIdFromat(ClockIdFormat value) { return Set("IdFormat", (int)value); }

    public bool GetIndentifyState() { return GetNumber("IdentifyState") == 1; }
    public bool SetIndentifyState(bool value) { return Set("IdentifyState", value ? 1 : 0); }

    public bool GetVerifyState() { return GetNumber("VerifyState") == 1; }
    public bool SetVerifyState(bool value) { return Set("VerifyState", value ? 1 : 0); }

    public bool GetFreeScanState() { return GetNumber("FreeScanState") == 1; }
    public bool SetFreeScanState(bool value) { return Set("FreeScanState", value ? 1 : 0); }

    public int GetStandbyWait() { return GetNumber("StandbyWait"); }
    public bool SetStandbyWait(int value) { return Set("StandbyWait", value); }

    public bool GetPrintReceipt() { return GetNumber("PrintReceipt") == 1; }
    public bool SetPrintReceipt(bool value) { return Set("PrintReceipt", value ? 1 : 0); }

    /// <summary>
    /// 0 is Normal and 1 is Reserve; true sets Reserve.
    /// </summary>
    public int GetReserveState() { return GetNumber("ReserveState"); }
    public bool SetReserveState(bool value) { return Set("ReserveState", value ? 1 : 0); }

    /// <summary>
    /// 0 prints one receipt and 1 prints all; true sets one receipt.
    /// </summary>
    public int GetPrint1ReceiptState() { return GetNumber("Print1ReceiptState"); }
    public bool SetPrint1ReceiptState(bool value) { return Set("Print1ReceiptState", value ? 0 : 1); }

    public string GetSetupPassword() { return Request("SetupPassword"); }
    public bool SetSetupPassword(string value) { return Set("SetupPassword", value); }
  }
}
