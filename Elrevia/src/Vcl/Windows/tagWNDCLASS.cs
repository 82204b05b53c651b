/*
 * Mirrors a native window-class record for interop: fields marshal in declaration order, handles
 * as uint, and the callback as a function pointer.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.System;

namespace Elrevia.Vcl.Windows {
  #region Type tagWNDCLASS
  /// <summary>
  /// Pack=1 removes padding, so field order and sizes alone fix the native layout, and CharSet.Auto
  /// sets the character width used for the LPTStr strings.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
  public struct tagWNDCLASS
  {
    public uint style;
    [MarshalAs(UnmanagedType.FunctionPtr)] public TFNWndProc lpfnWndProc;
    public int cbClsExtra;
    public int cbWndExtra;
    public int hInstance;
    public uint hIcon;
    public uint hCursor;
    public uint hbrBackground;
    [MarshalAs(UnmanagedType.LPTStr)] public string lpszMenuName;
    [MarshalAs(UnmanagedType.LPTStr)] public string lpszClassName;
  }
  #endregion Type tagWNDCLASS
}
