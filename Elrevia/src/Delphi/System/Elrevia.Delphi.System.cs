using System;
using System.Reflection;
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
    public class RuntimeRequiredAttributeClass : TMetaClass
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

  /// <summary>
  /// A class reference: one static instance a class, held by the TMetaClass subclass nested in
  /// it, that describes the class and links to its parent's reference.
  /// </summary>
  public class TMetaClass
  {
    protected internal global::System.RuntimeTypeHandle FInstanceTypeHandle;
    protected internal TMetaClass FClassParent;
  }

  /// <summary>
  /// The Delphi type that a TMetaClass result stands for, named in TAliasTypeAttribute.
  /// </summary>
  public class TClass
  {
  }

  /// <summary>
  /// Names the Delphi type that a parameter or result stands for. Like RuntimeRequiredAttribute,
  /// the type is recorded only in the attribute data.
  /// </summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.All)]
  public class TAliasTypeAttribute : global::System.Attribute
  {
    public TAliasTypeAttribute(global::System.Type AType)
    {
    }
  }

  /// <summary>
  /// Base of the types, such as HWND, that give another runtime type a name of its own.
  /// </summary>
  public class TUniqueTypeModifier
  {
  }

  /// <summary>
  /// The TObject methods, worked out by reflection over the class that a class reference describes.
  /// </summary>
  public static class TObjectHelper
  {
    private const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static void Free(object Obj)
    {
      (Obj as global::System.IDisposable)?.Dispose();
    }

    /// <summary>
    /// The static instance of the TMetaClass subclass nested in the object's class; null when the
    /// class declares none.
    /// </summary>
    public static TMetaClass ClassType(object Obj)
    {
      foreach (global::System.Type Meta in Obj.GetType().GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
        if (typeof(TMetaClass).IsAssignableFrom(Meta))
          foreach (FieldInfo Field in Meta.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
            if (Field.FieldType == Meta) return (TMetaClass)Field.GetValue(null);
      return null;
    }

    public static global::System.Type ClassInfo(TMetaClass Self)
    {
      return global::System.Type.GetTypeFromHandle(Self.FInstanceTypeHandle);
    }

    public static string ClassName(TMetaClass Self)
    {
      return ClassInfo(Self).Name;
    }

    public static bool ClassNameIs(TMetaClass Self, string Name)
    {
      return string.Equals(ClassName(Self), Name, global::System.StringComparison.OrdinalIgnoreCase);
    }

    public static TMetaClass ClassParent(TMetaClass Self)
    {
      return Self.FClassParent;
    }

    public static bool InheritsFrom(TMetaClass Self, TMetaClass AClass)
    {
      for (TMetaClass Ancestor = Self; Ancestor != null; Ancestor = Ancestor.FClassParent)
        if (Ancestor == AClass) return true;
      return false;
    }

    public static MemberInfo MethodAddress(TMetaClass Self, string AName)
    {
      MemberInfo[] Found = ClassInfo(Self).GetMember(AName, MemberTypes.Method, AllMembers);
      return (Found.Length > 0) ? Found[0] : null;
    }

    public static string MethodName(TMetaClass Self, MemberInfo ACode)
    {
      return ACode.Name;
    }

    public static object FieldAddress(object Obj, string AName)
    {
      return Obj.GetType().GetField(AName, AllMembers);
    }

    /// <summary>
    /// Calls the object's method that takes a message of this type by reference, and hands back
    /// the message as the method left it. Does nothing when the class has no such method.
    /// </summary>
    public static void Dispatch(object Obj, ref object Message)
    {
      global::System.Type ByRef = Message.GetType().MakeByRefType();
      foreach (MethodInfo Method in Obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
      {
        ParameterInfo[] Parameters = Method.GetParameters();
        if ((Parameters.Length == 1) && (Parameters[0].ParameterType == ByRef))
        {
          object[] Arguments = { Message };
          Method.Invoke(Obj, Arguments);
          Message = Arguments[0];
          return;
        }
      }
    }
  }

  /// <summary>
  /// Opens a Text file in the mode asked for, and closes it.
  /// </summary>
  public interface ITextDeviceFactory
  {
    int Open(Text t, ushort Mode);
    int Close(Text t);
  }

  /// <summary>
  /// A text file. Mode is 55216 when closed, 55217 for input, 55218 for output and 55219 for
  /// append; the device factory opens and closes the reader or writer.
  /// </summary>
  public class Text
  {
    public ushort Mode;
    public string Filename;
    public global::System.IO.TextReader Reader;
    public global::System.IO.TextWriter Writer;
    public ITextDeviceFactory Factory;

    /// <summary>
    /// Writes S right-aligned in Width characters. A failure is kept for IOResult.
    /// </summary>
    public Text WriteWideString(string S, int Width)
    {
      Unit.InOut(() => { Writer.Write(S.PadLeft(Width)); return 0; });
      return this;
    }

    public void WriteLn()
    {
      Unit.InOut(() => { Writer.WriteLine(); return 0; });
    }
  }

  /// <summary>
  /// The unit's own routines: command-line arguments and text files. A failed file operation does
  /// not throw; its code is kept until IOResult reads it.
  /// </summary>
  public class Unit
  {
    public static readonly global::System.Text.Encoding AnsiEncoding = global::System.Text.Encoding.Default;
    private static int InOutRes;

    /// <summary>
    /// Runs a file operation and keeps the code of its failure: the code it returns, or the low word
    /// of the HRESULT of what it throws (3 for a missing folder).
    /// </summary>
    internal static void InOut(global::System.Func<int> Operation)
    {
      int Code;
      try
      {
        Code = Operation();
      }
      catch (global::System.Exception E)
      {
        Code = E.HResult & 0xFFFF;
      }
      if (Code != 0) InOutRes = Code;
    }

    public static int ParamCount()
    {
      return global::System.Environment.GetCommandLineArgs().Length - 1;
    }

    /// <summary>
    /// 0 gives the program's path, 1 to ParamCount the arguments.
    /// </summary>
    public static string ParamStr(int Index)
    {
      return global::System.Environment.GetCommandLineArgs()[Index];
    }

    public static void AssignFile(ref Text F, string FileName)
    {
      F = new Text();
      F.Mode = 55216;
      F.Filename = FileName;
      F.Factory = new TDefaultTextFactory();
    }

    public static void Rewrite(Text F)
    {
      InOut(() => F.Factory.Open(F, 55218));
    }

    public static void CloseFile(Text F)
    {
      InOut(() => F.Factory.Close(F));
    }

    public static int IOResult()
    {
      int Result = InOutRes;
      InOutRes = 0;
      return Result;
    }
  }

}
