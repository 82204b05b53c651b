using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elrevia.Vcl.Classes
{
  /// <summary>
  /// The unit's own class, whose class constructor the types of this unit run.
  /// </summary>
  public class Unit
  {
  }

  public delegate void TGetStrProc(string S);

  public class TComponent : System.ComponentModel.Component
  {
  }

  /// <summary>
  /// A keyboard shortcut: a key with its modifiers, such as Keys.Control | Keys.S for Ctrl+S.
  /// Keys.None is the empty shortcut.
  /// </summary>
  public struct TShortCut
  {
    public readonly Keys Keys;

    public TShortCut(Keys AKeys)
    {
      Keys = AKeys;
    }
  }

  /// <summary>
  /// A list of object references.
  /// </summary>
  public class TList
  {
    private readonly List<object> FItems = new List<object>();

    public int Count
    {
      get { return FItems.Count; }
    }

    public object this[int Index]
    {
      get { return FItems[Index]; }
    }

    public int Add(object Item)
    {
      FItems.Add(Item);
      return FItems.Count - 1;
    }

    public void Remove(object Item)
    {
      FItems.Remove(Item);
    }

    public void Free()
    {
      FItems.Clear();
    }
  }

  /// <summary>
  /// A row of bits whose Size grows and shrinks; new bits are clear.
  /// </summary>
  public class TBits
  {
    private readonly BitArray FBits = new BitArray(0);

    public int Size
    {
      get { return FBits.Length; }
      set { FBits.Length = value; }
    }

    public bool this[int Index]
    {
      get { return FBits[Index]; }
      set { FBits[Index] = value; }
    }

    /// <summary>
    /// The index of the first clear bit, or Size when every bit is set.
    /// </summary>
    public int OpenBit()
    {
      int Result = 0;
      while ((Result < FBits.Length) && FBits[Result]) Result++;
      return Result;
    }

    public void Free()
    {
      FBits.Length = 0;
    }
  }

  /// <summary>
  /// A list of strings, each with an object beside it.
  /// </summary>
  public class TStringList
  {
    private readonly List<string> FStrings = new List<string>();
    private readonly List<object> FObjects = new List<object>();

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class jj : Elrevia.Delphi.System.TMetaClass
    {
      public static TStringList.jj agg;

      public jj()
      {
        this.FInstanceTypeHandle = typeof(TStringList).TypeHandle;
      }

      static jj()
      {
        TStringList.jj.agg = new TStringList.jj();
        RuntimeHelpers.RunClassConstructor(typeof(TStringList).TypeHandle);
      }

      public virtual object __n44d8890f883820620ec58307()
      {
        return new TStringList();
      }
    }

    /// <summary>
    /// Appends S with no object beside it and returns its index.
    /// </summary>
    public virtual int Add(string S)
    {
      FStrings.Add(S);
      FObjects.Add(null);
      return FStrings.Count - 1;
    }

    public object get_Objects(int Index)
    {
      return FObjects[Index];
    }

    public void set_Objects(int Index, object Value)
    {
      FObjects[Index] = Value;
    }
  }

  /// <summary>
  /// The base of EReadError and EWriteError.
  /// </summary>
  public class EFilerError : Exception
  {
    public EFilerError()
    {
    }

    public EFilerError(string message) :
      base(message)
    {
    }

    public EFilerError(string message, Exception innerException) :
      base(message, innerException)
    {
    }

    [ComVisibleAttribute(false)]
    [CLSCompliantAttribute(false)]
    public class dl : Elrevia.Delphi.System.TMetaClass
    {
      public static EFilerError.dl aao;
      public dl()
      {
        FInstanceTypeHandle = typeof(EFilerError).TypeHandle;
      }
      static dl()
      {
        aao = new EFilerError.dl();
        RuntimeHelpers.RunClassConstructor(typeof(EFilerError).TypeHandle);
      }
      public virtual Object __n44d8890f883820620ec58307()
      {
        return new EFilerError();
      }
      public virtual Object __n44d8890f883820620ec58307(string message)
      {
        return new EFilerError(message);
      }
      public virtual Object __n44d8890f883820620ec58307(string message, Exception innerException)
      {
        return new EFilerError(message, innerException);
      }
    }
  }
}
