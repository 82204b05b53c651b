using System;
using System.Globalization;
using System.IO;

namespace Elrevia.Vcl.SysUtils
{
  /// <summary>
  /// File and string routines.
  /// </summary>
  public class Unit
  {
    public static string GetCurrentDir()
    {
      return Directory.GetCurrentDirectory();
    }

    public static string IntToStr(int Value)
    {
      return Value.ToString(CultureInfo.InvariantCulture);
    }

    public static bool FileExists(string FileName)
    {
      return File.Exists(FileName);
    }

    /// <summary>
    /// Returns false when the file cannot be renamed, for example when NewName already exists.
    /// </summary>
    public static bool RenameFile(string OldName, string NewName)
    {
      try
      {
        File.Move(OldName, NewName);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }
  }
}
