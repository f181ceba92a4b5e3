/*
 * Tests the firmware upgrade through FrmUpgrade and through the AT89C51 driver directly, both
 * talking to the Terminal's bootloader emulation over TCP. Record builds type 00 data records,
 * HexFile writes them to a temporary file followed by the end record, and the tests compare the
 * terminal's Flash and Bootloader with what should have been written. Flash starts all zero, so
 * zero bytes show that nothing was written, while FF shows an erase.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EOS.Components;
using EosClocks;
using Xunit;
using static GaldaDex.Tests.Ui;

namespace GaldaDex.Tests
{
  public class UpgradeTests
  {
    /// <summary>
    /// One Intel HEX data record, with its checksum.
    /// </summary>
    private static string Record(int address, params byte[] data)
    {
      var bytes = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, 0 };
      bytes.AddRange(data);
      // The checksum is the negated byte sum, so the whole record sums to 0 mod 256. For
      // Record(0x0100, 1, 2, 3, 4): 04+01+00+00+01+02+03+04 = 0x0F, and -0x0F gives F1, as in
      // ":0401000001020304F1".
      bytes.Add((byte)-bytes.Sum(b => b));
      return ":" + string.Concat(bytes.Select(b => b.ToString("X2")));
    }

    private static byte[] Bytes(int count, int first)
    {
      // Values wrap to a byte: Bytes(5, 100) is 100..104, and Bytes(16, 1) is 1..16.
      return Enumerable.Range(first, count).Select(i => (byte)i).ToArray();
    }

    private static string HexFile(params string[] records)
    {
      string fileName = Path.GetTempFileName();
      File.WriteAllLines(fileName, records.Concat(new[] { ":00000001FF" }));
      return fileName;
    }

    private static List<string> Upgrade(string fileName, string writeDelay, bool verify)
    {
      var steps = new List<string>();
      Run(() =>
      {
        var form = new FrmUpgrade { DeviceFirmwareVer = 2.9f };
        form.Show();
        Field<TextBox>(form, "fileName").Text = fileName;
        Field<NumericTextBox>(form, "writeDelay").Text = writeDelay;
        Field<CheckBox>(form, "verify").Checked = verify;
        Click(form, "btnUpgrade");
        // The steps list is copied out before Run disposes the form.
        steps.AddRange(Field<ListBox>(form, "steps").Items.Cast<string>());
      });
      return steps;
    }

    [Fact]
    public void UpgradeProgramsVerifiesAndResetsAndASecondFileReplacesIt()
    {
      WithTerminal(terminal =>
      {
        // Two adjacent 16-byte records fill 0x0000..0x001F with 1..32, and a third record sits
        // after a gap at 0x0200.
        string first = HexFile(Record(0x0000, Bytes(16, 1)), Record(0x0010, Bytes(16, 17)), Record(0x0200, Bytes(5, 100)));
        List<string> steps = Upgrade(first, "0", true);
        Assert.Equal("Reset ... OK", steps.Last());
        Assert.Contains("Signature Bytes : 58D7F7FF ... OK", steps);
        Assert.Contains("Bootloader Version : 1.2.1 ... OK", steps);
        // An erase sets every byte to FF, so only the written ranges may differ.
        var expected = Enumerable.Repeat((byte)0xFF, 0x10000).ToArray();
        Bytes(32, 1).CopyTo(expected, 0x0000);
        Bytes(5, 100).CopyTo(expected, 0x0200);
        Assert.Equal(expected, terminal.Flash);
        // The upgrade must set the bootloader jump byte at 0A04 to 1 through a type 03 record.
        Assert.Equal(1, terminal.Bootloader[0x0A04]);

        string second = HexFile(Record(0x0100, Bytes(4, 200)));
        // The second upgrade, with no verify, must erase again, so none of the first file's bytes
        // remain.
        steps = Upgrade(second, "1", false);
        Assert.Equal("Reset ... OK", steps.Last());
        expected = Enumerable.Repeat((byte)0xFF, 0x10000).ToArray();
        Bytes(4, 200).CopyTo(expected, 0x0100);
        Assert.Equal(expected, terminal.Flash);
      });
    }

    [Fact]
    public void UpgradeReportsAFileThatIsNotIntelHexAndErasesNothing()
    {
      WithTerminal(terminal =>
      {
        string fileName = Path.GetTempFileName();
        File.WriteAllText(fileName, "not a hex file\n");
        List<string> steps = Upgrade(fileName, "0", true);
        Assert.Equal(new[] { "Read " + fileName + " ... Failed" }, steps);
        // Flash still all zero, not FF, shows the failed file read stopped the upgrade before any
        // erase.
        Assert.All(terminal.Flash, b => Assert.Equal(0, b));
      });
    }

    [Fact]
    public void ParsIntelHexFileJoinsRecordsAndSplitsThemAtAGapAndThePacketSize()
    {
      string fileName = HexFile(Record(0x0000, Bytes(16, 0)), Record(0x0010, Bytes(16, 16)), Record(0x0020, Bytes(16, 32)), Record(0x0100, 1, 2, 3, 4));

      List<string> packets = new AT89C51(null).ParsIntelHexFile(fileName, 32);

      // With 32-byte packets, the first two adjacent records join into one packet. The third
      // starts a new packet because the limit is reached, the record at 0x0100 stands alone after
      // the gap, and the end record closes the list.
      Assert.Equal(new[] { Record(0x0000, Bytes(32, 0)), Record(0x0020, Bytes(16, 32)), ":0401000001020304F1", ":00000001FF" }, packets);

      // A file that ends without the end record keeps its last packet; an empty one gives nothing.
      File.WriteAllLines(fileName, new[] { Record(0x0000, 1, 2), Record(0x0100, 3, 4) });
      // The end record is added even when the file lacks it, while an empty file yields no packets
      // at all.
      Assert.Equal(new[] { Record(0x0000, 1, 2), Record(0x0100, 3, 4), ":00000001FF" }, new AT89C51(null).ParsIntelHexFile(fileName, 32));
      File.WriteAllText(fileName, "");
      Assert.Empty(new AT89C51(null).ParsIntelHexFile(fileName, 32));
    }

    /// <summary>
    /// Runs the chip's driver straight over a TCP/IP connection to the terminal.
    /// </summary>
    private static void WithChip(System.Action<AT89C51, global::Terminal.Terminal> act)
    {
      WithTerminal(terminal => Run(() => act(new AT89C51(new TCPIPConnection("127.0.0.1", terminal.Port, 1000, 1000)), terminal)));
    }

    [Fact]
    public void VerifyProgramFindsAByteThatDiffers()
    {
      WithChip((chip, terminal) =>
      {
        var hexData = new List<string> { Record(0x0040, Bytes(20, 1)), ":00000001FF" };
        Assert.True(chip.ProgramDevice(hexData, 0, true, new ProgressBar()));
        Assert.True(chip.VerifyProgram(hexData, new ProgressBar()));

        // 0x0052 lies inside 0x0040..0x0053, the 20 bytes written, so flipping one bit must fail
        // the verify.
        terminal.Flash[0x0052] ^= 0x01;
        Assert.False(chip.VerifyProgram(hexData, new ProgressBar()));
      });
    }

    [Fact]
    public void ProgramDeviceStopsAtARowThatFailsEveryRetry()
    {
      WithChip((chip, terminal) =>
      {
        // Keeps ":020010000909" and replaces its checksum DC with 00. The bytes then sum to 0x24,
        // not 0 mod 256, so the terminal answers X to every retry.
        string broken = Record(0x0010, 9, 9).Substring(0, 13) + "00";
        var hexData = new List<string> { Record(0x0000, 1, 2), broken, Record(0x0020, 3, 4), ":00000001FF" };

        Assert.False(chip.ProgramDevice(hexData, 0, true, new ProgressBar()));
        // The row before the broken one is written, and the row after it is never sent, so it
        // stays zero.
        Assert.Equal(new byte[] { 1, 2 }, terminal.Flash.Take(2));
        Assert.Equal(new byte[] { 0, 0 }, terminal.Flash.Skip(0x0020).Take(2));
      });
    }
  }
}
