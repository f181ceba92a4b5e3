// Stand-in for IPTextBox of the outside control library EOS.Components, which no registry serves:
// four number boxes, one for each part of a dotted address, that size the control around them.
using System;
using System.Windows.Forms;

namespace EOS.Components
{
  public class IPTextBox : UserControl
  {
    private readonly NumericTextBox[] _parts = new NumericTextBox[4];

    public IPTextBox()
    {
      for (int i = 0; i < _parts.Length; i++)
      {
        if (i > 0)
          Controls.Add(new Label { Text = ".", AutoSize = true, Left = i * 33 - 6, Top = 3 });
        _parts[i] = new NumericTextBox { MaxLength = 3, Width = 27, Left = i * 33 };
        // "." moves on to the next part, as it does in a typed address.
        _parts[i].KeyPress += (sender, e) =>
        {
          int next = Array.IndexOf(_parts, sender) + 1;
          if (e.KeyChar == '.' && next < _parts.Length)
            _parts[next].Focus();
        };
        Controls.Add(_parts[i]);
      }
    }

    /// <summary>
    /// The parts joined with dots, so "..." is the empty address.
    /// </summary>
    public string IP
    {
      get
      {
        return string.Join(".", Array.ConvertAll(_parts, part => part.Text));
      }
      set
      {
        string[] parts = (value ?? string.Empty).Split('.');
        for (int i = 0; i < _parts.Length; i++)
          _parts[i].Text = i < parts.Length ? parts[i] : string.Empty;
      }
    }

    public bool IsSubnetMask { get; set; }
  }
}
