/*
 * Runs FrmMain on an STA thread with visual styles and GDI+ text rendering by default.
 */
using System;
using System.Windows.Forms;

namespace GaldaDex
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new FrmMain());
    }
  }
}
