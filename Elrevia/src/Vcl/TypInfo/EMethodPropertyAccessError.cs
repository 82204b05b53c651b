/*
 * Defines an exception type derived from EMethodPropertyError, plus a nested class that keeps one
 * shared instance recording this exception's type handle and a parent link. Its three overrides
 * create a new exception through whichever constructor matches the arguments given.
 */
using System;
using Elrevia.Vcl;

namespace Elrevia.Vcl.TypInfo
{
  #pragma warning disable 109
  public class EMethodPropertyAccessError : EMethodPropertyError
  {
    /// <summary>
    /// Forces Unit's static constructor to run before this type is first used, so anything it sets
    /// up is ready.
    /// </summary>
    static EMethodPropertyAccessError() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TypInfo.Unit).TypeHandle); }
    public EMethodPropertyAccessError() { }
    public EMethodPropertyAccessError(string message) : base(message) { }
    public EMethodPropertyAccessError(string message, Exception innerException) : base(message, innerException) { }
    [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
    public new class ek : EMethodPropertyError.ej
    {
      public static Elrevia.Vcl.TypInfo.EMethodPropertyAccessError.ek abk;
      public ek () 
      {
        FInstanceTypeHandle = typeof(EMethodPropertyAccessError).TypeHandle;
        // Chains this instance to EMethodPropertyError.ej.abj, the matching shared member of the
        // base exception's nested class.
        FClassParent = Elrevia.Vcl.TypInfo.EMethodPropertyError.ej.abj;
      }
      static ek()
      {
        abk = new Elrevia.Vcl.TypInfo.EMethodPropertyAccessError.ek();
        // Creating abk first and then running the exception's static constructor also triggers
        // Unit's initialization.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EMethodPropertyAccessError).TypeHandle);
      }
      /// <summary>
      /// Each overload returns, as object, a new EMethodPropertyAccessError built with the same
      /// arguments.
      /// </summary>
      public override object __n44d8890f883820620ec58307 () { return new EMethodPropertyAccessError(); }
      public override object __n44d8890f883820620ec58307 (string message) { return new EMethodPropertyAccessError(message); }
      public override object __n44d8890f883820620ec58307 (string message, Exception innerException) { return new EMethodPropertyAccessError(message, innerException); }
    }
  }
}
