namespace WinForm
{
 /// <summary>
 /// Paths shared by the program's files; gPrgPath is the program folder with a trailing backslash.
 /// </summary>
 public struct TGlobalCPPFiles
 {
  public string gPrgPath;
 }
}
