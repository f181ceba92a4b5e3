using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GaldaDex.Properties;
using Xunit;
using Device = Terminal.Terminal;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GaldaDex.Tests
{
  /// <summary>
  /// Runs the forms as the program does, on one UI thread, answers their dialogs and starts the
  /// terminal stand-in.
  /// </summary>
  static class Ui
  {
    private static Exception _error;

    public static void Run(Action body)
    {
      _error = null;
      var thread = new Thread(() =>
      {
        Application.ThreadException += (sender, e) => _error = e.Exception;
        try
        {
          body();
        }
        catch (Exception e)
        {
          _error = _error ?? e;
        }
        finally
        {
          // Forms left open would be found by the next test's OnDialog.
          foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
        }
      });
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      if (!thread.Join(TimeSpan.FromMinutes(2)))
        throw new TimeoutException("The forms did not finish: " +
            string.Join(", ", Application.OpenForms.Cast<Form>().Select(form => form.GetType().Name)));
      if (_error != null)
        ExceptionDispatchInfo.Capture(_error).Throw();
    }

    public static T Field<T>(object owner, string name)
    {
      return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static void Click(object owner, string button)
    {
      Field<Button>(owner, button).PerformClick();
    }

    /// <summary>
    /// Acts on the dialog of that type name once a modal loop shows it.
    /// </summary>
    public static void OnDialog(string typeName, Action<Form> act)
    {
      var timer = new System.Windows.Forms.Timer { Interval = 100 };
      timer.Tick += (sender, e) =>
      {
        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
        if (dialog == null)
          return;
        timer.Dispose();
        try
        {
          act(dialog);
        }
        catch (Exception error)
        {
          _error = error;
          dialog.Close();
        }
      };
      timer.Start();
    }

    public static Device StartTerminal(string model = "T100", string firmware = "Ver2.9")
    {
      var terminal = new Device(0, 1, model, firmware);
      terminal.Start();
      return terminal;
    }

    /// <summary>
    /// Runs the test with a terminal stand-in whose TCP/IP settings are saved.
    /// </summary>
    public static void WithTerminal(Action<Device> test, string model = "T100", string firmware = "Ver2.9")
    {
      Device terminal = StartTerminal(model, firmware);
      try
      {
        UseTerminal(terminal.Port);
        test(terminal);
      }
      finally
      {
        terminal.Stop();
      }
    }

    /// <summary>
    /// Saves the TCP/IP settings of a terminal on this machine, the way Connection Settings does.
    /// </summary>
    private static void UseTerminal(int port)
    {
      Settings.Default.ConnectionType = 1;
      Settings.Default.IPAddress = "127.0.0.1";
      Settings.Default.IPPort = port;
      Settings.Default.ProtocolType = 1;
      Settings.Default.TRTAddress = 1;
      Settings.Default.SerialBaudRate = 9600;
      Settings.Default.BroadcastAddress = "127.255.255.255";
      Settings.Default.Save();
    }

    public static FrmMain ShowMain()
    {
      var form = new FrmMain();
      form.Show();
      return form;
    }
  }
}
