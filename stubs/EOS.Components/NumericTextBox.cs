// Stand-in for NumericTextBox of the outside control library EOS.Components, which no registry
// serves: a TextBox that takes only digits.
using System.Windows.Forms;

namespace EOS.Components
{
  public class NumericTextBox : TextBox
  {
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      // Control keys such as Backspace still work.
      e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
      base.OnKeyPress(e);
    }
  }
}
