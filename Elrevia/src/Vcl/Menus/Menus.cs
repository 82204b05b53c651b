using System;
using System.Windows.Forms;
using Elrevia.Vcl.Classes;

namespace Elrevia.Vcl.Menus
{
  public class Unit
  {
    /// <summary>
    /// Reads a shortcut such as "Ctrl+S" or "shift+alt+F5": the modifiers Ctrl, Shift and Alt in any
    /// case and one key, named as Keys names it or as a single letter or digit, joined by '+'.
    /// Text that names no key, or more than one, gives the empty shortcut.
    /// </summary>
    public static TShortCut TextToShortCut(string Text)
    {
      Keys Modifiers = Keys.None, Key = Keys.None;
      foreach (string Part in Text.Split('+'))
      {
        string Name = Part.Trim();
        if (string.Equals(Name, "Ctrl", StringComparison.OrdinalIgnoreCase)) Modifiers |= Keys.Control;
        else if (string.Equals(Name, "Shift", StringComparison.OrdinalIgnoreCase)) Modifiers |= Keys.Shift;
        else if (string.Equals(Name, "Alt", StringComparison.OrdinalIgnoreCase)) Modifiers |= Keys.Alt;
        else if ((Key != Keys.None) || !KeyOfName(Name, out Key)) return new TShortCut(Keys.None);
      }
      return new TShortCut((Key == Keys.None) ? Keys.None : (Key | Modifiers));
    }

    private static bool KeyOfName(string Name, out Keys Key)
    {
      Key = Keys.None;
      if ((Name.Length == 1) && (Name[0] >= '0') && (Name[0] <= '9'))
        Key = (Keys)Name[0];
      else
        foreach (string KeyName in Enum.GetNames(typeof(Keys)))
          if (string.Equals(KeyName, Name, StringComparison.OrdinalIgnoreCase))
            Key = (Keys)Enum.Parse(typeof(Keys), KeyName);
      return Key != Keys.None;
    }
  }
}
