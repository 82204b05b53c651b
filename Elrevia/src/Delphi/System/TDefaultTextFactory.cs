/*
 * Opens and closes the .NET reader or writer behind a Text record according to a numeric mode, and
 * keeps the record's Mode in step. Open picks the stream from the requested mode, and Close
 * releases whichever stream is present and resets Mode to 55216. The TObject members hand this
 * object, or the nested meta class, on to TObjectHelper.
 */
using System;
using SysUtils = Elrevia.Vcl.SysUtils;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Delphi.System
{
 internal class TDefaultTextFactory : ITextDeviceFactory
 {
        [CLSCompliantAttribute(false)]
        [ComVisible(false)]
        protected internal class TDefaultTextFactoryMeta : TMetaClass
  {
   /// <summary>
   /// One shared meta class instance; each CreateInstance call on it returns a new factory.
   /// </summary>
   public static TDefaultTextFactoryMeta Instance = new TDefaultTextFactoryMeta();

   public TDefaultTextFactoryMeta() 
   {
    FInstanceTypeHandle = typeof(TDefaultTextFactory).TypeHandle;
   }

   public virtual object CreateInstance()
   {
    return new TDefaultTextFactory();
   }
  }
  #region ITextDeviceFactory Members
  public int Open(Text t, ushort Mode)
  {
   // The block runs only when the current mode minus 55217 is at most 2. A current mode of 55219
   // gives 2 and passes, while 55220 gives 3 and returns 0 with the streams and mode untouched.
   if ((t.Mode - 55217) <= 2)
   {
    if (Mode == 55217)
    {
     // The reader decodes with AnsiEncoding unless a byte order mark at the start of the file
     // names another encoding.
     t.Reader = new global::System.IO.StreamReader(t.Filename, global::Elrevia.Delphi.System.Unit.AnsiEncoding, true);
     t.Writer = null;
    }
    else if ((Mode & 55218) == 55218)
    {
     // Both 55218 and 55219 pass the mask test, since 55219 only adds the low bit. 55219 appends
     // to an existing file, while 55218 truncates or creates it.
     t.Writer = new global::System.IO.StreamWriter(t.Filename, Mode == 55219);
     t.Reader = null;
    }
    // The new mode is stored even when no stream was opened.
    t.Mode = Mode;
   }
   // The result is always 0, so failures to open the file surface only as exceptions from the
   // stream constructors.
   return 0;
  }
  public int Close(Text t)
  {
   // The writer is closed so buffered text reaches the file before the record forgets it.
   if (t.Reader != null) ((global::System.IO.StreamReader)t.Reader).BaseStream.Close();
   if (t.Writer != null) t.Writer.Close();
   t.Reader = null;
   t.Writer = null;
   t.Mode = 55216;
   return 0;
  }
  #endregion

  #region TObject Members

  public void Free()
  {
   TObjectHelper.Free(this);
  }

  [return: TAliasType(typeof(TClass))]
  public TMetaClass ClassType()
  {
   return TObjectHelper.ClassType(this);
  }

  public static string ClassName(TDefaultTextFactoryMeta Self)
  {
   return TObjectHelper.ClassName(Self);
  }

  public static bool ClassNameIs(TDefaultTextFactoryMeta Self, [global::System.Runtime.InteropServices.In] string Name)
  {
   return TObjectHelper.ClassNameIs(Self, Name);
  }

  [return: TAliasType(typeof(TClass))]
  public static TMetaClass ClassParent(TDefaultTextFactoryMeta Self)
  {
   return TObjectHelper.ClassParent(Self);
  }

  public static global::System.Type ClassInfo(TDefaultTextFactoryMeta Self)
  {
   return TObjectHelper.ClassInfo(Self);
  }

  public static bool InheritsFrom(TDefaultTextFactoryMeta Self, TMetaClass AClass)
  {
   return TObjectHelper.InheritsFrom(Self, AClass);
  }

  public static MemberInfo MethodAddress(TDefaultTextFactoryMeta Self, [global::System.Runtime.InteropServices.In] string AName)
  {
   return TObjectHelper.MethodAddress(Self, AName);
  }

  public static string MethodName(TDefaultTextFactoryMeta Self, MemberInfo ACode)
  {
   return TObjectHelper.MethodName(Self, ACode);
  }

  public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
  {
   return TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref object Message)
  {
   TObjectHelper.Dispatch(this, ref Message);
  }
  #endregion
 }
}
