using System;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Delphi.System
{
  /// <summary>
  /// Applies to assemblies and modules, and may repeat, so one assembly can name several required
  /// runtime types.
  /// </summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module, AllowMultiple = true)]
  public class RuntimeRequiredAttribute : global::System.Attribute
  {
    /// <summary>
    /// The type argument is not stored; it is recorded only in the attribute data on the assembly
    /// or module.
    /// </summary>
    public RuntimeRequiredAttribute(global::System.Type AType)
    {
    }

    static RuntimeRequiredAttribute()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }

    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.CLSCompliantAttribute(false)]
    public class RuntimeRequiredAttributeClass : d
    {
      public static Elrevia.Delphi.System.RuntimeRequiredAttribute.RuntimeRequiredAttributeClass Instance;
      public RuntimeRequiredAttributeClass()
      {
        this.FInstanceTypeHandle = typeof(Elrevia.Delphi.System.RuntimeRequiredAttribute).TypeHandle;
      }

      static RuntimeRequiredAttributeClass()
      {
        Instance = new Elrevia.Delphi.System.RuntimeRequiredAttribute.RuntimeRequiredAttributeClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.System.RuntimeRequiredAttribute).TypeHandle);
      }

      /// <summary>
      /// Builds the attribute through the class reference, passing the type straight on.
      /// </summary>
      public virtual object Create(global::System.Type AType)
      {
        return new Elrevia.Delphi.System.RuntimeRequiredAttribute(AType);
      }

    }

  }

}
