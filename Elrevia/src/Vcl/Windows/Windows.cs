using System;
using System.IO;

namespace Elrevia.Vcl.Windows
{
  /// <summary>
  /// The window procedure of a window class; the handle is an HWND, a uint.
  /// </summary>
  public delegate int TFNWndProc(uint hWnd, uint Msg, int wParam, int lParam);

  /// <summary>
  /// The Windows calls that the library makes, written with System.IO.
  /// </summary>
  public class Unit
  {
    /// <summary>
    /// Returns 0 when the file is missing or cannot be deleted, nonzero once it is deleted.
    /// </summary>
    public static int DeleteFile(string FileName)
    {
      if (!File.Exists(FileName)) return 0;
      try
      {
        File.Delete(FileName);
        return 1;
      }
      catch (Exception)
      {
        return 0;
      }
    }
  }
}
