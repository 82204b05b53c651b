/*
 * Declares the exception EMethodPropertyError and ej, a TMetaClass whose virtual methods build it
 * with each of its three constructors. The static constructor of ej stores a fresh ej in abj and
 * then runs EMethodPropertyError's class constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl.TypInfo
{
  /// <summary>
  /// The unit's own class, whose class constructor the types of this unit run.
  /// </summary>
  public class Unit
  {
  }

  /// <summary>
  /// The base of EMethodPropertyAccessError.
  /// </summary>
  public class EMethodPropertyError : Exception
  {
    public EMethodPropertyError() { }
    public EMethodPropertyError(string message) : base(message) { }
    public EMethodPropertyError(string message, Exception innerException) : base(message, innerException) { }
    [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
    public class ej : Elrevia.Delphi.System.TMetaClass
    {
      public static Elrevia.Vcl.TypInfo.EMethodPropertyError.ej abj;
      public ej()
      {
        // Ties this class object to EMethodPropertyError, the type its methods build.
        FInstanceTypeHandle = typeof(EMethodPropertyError).TypeHandle;
      }
      static ej()
      {
        abj = new Elrevia.Vcl.TypInfo.EMethodPropertyError.ej();
        RuntimeHelpers.RunClassConstructor(typeof(EMethodPropertyError).TypeHandle);
      }
      /// <summary>
      /// Each overload hands its arguments to the matching constructor, so the string overload with
      /// "x" gives an exception whose Message is "x".
      /// </summary>
      public virtual object __n44d8890f883820620ec58307 () { return new EMethodPropertyError(); }
      public virtual object __n44d8890f883820620ec58307 (string message) { return new EMethodPropertyError(message); }
      public virtual object __n44d8890f883820620ec58307 (string message, Exception innerException) { return new EMethodPropertyError(message, innerException); }
    }
  }
}
