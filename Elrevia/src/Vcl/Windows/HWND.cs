/*
 * Tags HWND as a distinct type whose underlying implementation type is uint.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Delphi.System;

namespace Elrevia.Vcl.Windows {
  #region Type HWND
  public class HWND : TUniqueTypeModifier
  {
    public static Type GetImplType()
    {
      return typeof(uint);
    }
  }
  #endregion Type HWND
}
