// Stand-in for the enums of the outside clock library EosClocks, which no registry serves. Their
// values are the indexes of the combo boxes that GaldaDex casts them to and from.
namespace EosClocks
{
  /// <summary>
  /// FrmConnection shows RS485 as "485" (Com485) and RS232 as "232" (Tcp). They are declared after
  /// the RS names, so ToString() gives the RS names that FrmMain looks for.
  /// </summary>
  public enum ProtocolType
  {
    RS232 = 0,
    RS485 = 1,
    BSI4_Binary = 3,
    Tcp = RS232,
    Com485 = RS485
  }

  public enum DateType
  {
    Solar,
    Christ
  }

  public enum PCCheckType
  {
    RecordAnyway,
    InhibitRecording,
    SendOnline
  }

  public enum ClockIdFormat
  {
    ID35,
    ID6H,
    ID8
  }
}
