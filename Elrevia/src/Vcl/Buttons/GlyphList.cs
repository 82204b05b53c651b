/*
 * Shares glyph image lists by size. TGlyphCache hands out one TGlyphList per width and height
 * pair, creating it on first request, and takes a list back only to free it once it holds no
 * glyphs. TGlyphList tracks occupied image indexes in a bit set and reuses freed slots, so
 * deleting a glyph clears its bit and lowers the count but keeps the image. Each class also has a
 * nested class reference with a static Instance, and static helpers that pass that reference on to
 * TObjectHelper's reflection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Buttons
{
  internal class TGlyphCache : System.IDisposable
  {
    /// <summary>
    /// Holds the TGlyphList objects handed out by GetList and removed by ReturnList.
    /// </summary>
    internal Elrevia.Vcl.Classes.TList GlyphLists;
    protected internal bool Disposed_;
    public TGlyphCache()
    {
      this.GlyphLists = new Elrevia.Vcl.Classes.TList();
    }

    public virtual void Dispose()
    {
      // Disposed_ makes a second Dispose or Free do nothing, so GlyphLists is freed once.
      if (!this.Disposed_)
      {
        this.GlyphLists.Free();
        this.Disposed_ = true;
      }
    }

    public Elrevia.Vcl.Buttons.TGlyphList GetList(int AWidth, int AHeight)
    {
      Elrevia.Vcl.Buttons.TGlyphList Result;
      // Scans from the newest list back and reuses the first with equal width and height; asking
      // for 16 by 16 while 16x16 and 24x24 lists exist returns the 16x16 one and adds nothing.
      int I = this.GlyphLists.Count - 1;
      while (I >= 0)
      {
        Result = this.GlyphLists[I] as Elrevia.Vcl.Buttons.TGlyphList;
        if ((AWidth == Result.Width) && (AHeight == Result.Height))
          return Result;
        I--;
      }
      // No list of this size yet, so a new one is created and kept, and the next request for the
      // same size finds it.
      Result = new Elrevia.Vcl.Buttons.TGlyphList(AWidth, AHeight, default(Elrevia.Vcl.Graphics.TColor));
      this.GlyphLists.Add(Result);
      return Result;
    }

    public void ReturnList(Elrevia.Vcl.Buttons.TGlyphList List)
    {
      // Null is ignored, and a list that still counts glyphs stays cached; only an empty one is
      // removed and freed.
      if ((List != null) && (List.Count == 0))
      {
        this.GlyphLists.Remove(List);
        List.Free();
      }
    }

    public bool Empty()
    {
      return this.GlyphLists.Count == 0;
    }

    public void Free()
    {
      // TObjectHelper.Free calls Dispose through IDisposable.
      TObjectHelper.Free(this);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliantAttribute(false)]
    protected internal class TGlyphCacheClass : Elrevia.Delphi.System.TMetaClass
    {
      public static Elrevia.Vcl.Buttons.TGlyphCache.TGlyphCacheClass Instance;
      public TGlyphCacheClass()
      {
        this.FInstanceTypeHandle = typeof(Elrevia.Vcl.Buttons.TGlyphCache).TypeHandle;
      }

      static TGlyphCacheClass()
      {
        Instance = new Elrevia.Vcl.Buttons.TGlyphCache.TGlyphCacheClass();
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Buttons.TGlyphCache).TypeHandle);
      }

      public virtual object Create()
      {
        return new Elrevia.Vcl.Buttons.TGlyphCache();
      }

    }

    [return: TAliasType(typeof(TClass))]
    public Elrevia.Delphi.System.TMetaClass ClassType()
    {
      // Found by reflection as the nested TMetaClass subclass's static field of its own type, here
      // TGlyphCacheClass.Instance.
      return TObjectHelper.ClassType(this);
    }

    public static string ClassName(TGlyphCache.TGlyphCacheClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    public static bool ClassNameIs(TGlyphCache.TGlyphCacheClass Self, string Name)
    {
      // Ordinal and case-insensitive, so "tglyphcache" matches.
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [return: TAliasType(typeof(TClass))]
    public static Elrevia.Delphi.System.TMetaClass ClassParent(TGlyphCache.TGlyphCacheClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    public static System.Type ClassInfo(TGlyphCache.TGlyphCacheClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    public static bool InheritsFrom(TGlyphCache.TGlyphCacheClass Self, Elrevia.Delphi.System.TMetaClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    public static System.Reflection.MemberInfo MethodAddress(TGlyphCache.TGlyphCacheClass Self, string AName)
    {
      // Gives the first method of that name, public or not, static or instance, or null when there
      // is none.
      return TObjectHelper.MethodAddress(Self, AName);
    }

    public static string MethodName(TGlyphCache.TGlyphCacheClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress(string AName)
    {
      // Gives the FieldInfo of that name, or null, not a memory address.
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      // Invokes the first instance method taking one by-ref parameter of the message's runtime
      // type, then copies the message as that method left it back into Message.
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TGlyphCache()
    {
      // Runs the static constructor of Elrevia.Vcl.Buttons.Unit when this class is first
      // initialized.
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Buttons.Unit).TypeHandle);
    }

  }

  internal class TGlyphList : Elrevia.Vcl.Controls.TImageList
  {
    /// <summary>
    /// Used marks the image indexes that hold a live glyph; FCount counts them and is kept by
    /// AddMasked and Delete.
    /// </summary>
    internal Elrevia.Vcl.Classes.TBits Used;
    internal int FCount;
    internal int AllocateIndex()
    {
      int Result = this.Used.OpenBit();
      // An index at or past Used.Size means no freed slot is open, so an image is appended and
      // Used grows to cover Add's index; with Size 3 and OpenBit giving 3, an Add result of 3
      // makes Size 4.
      if (Result >= this.Used.Size)
      {
        Result = this.Add(default(Elrevia.Vcl.Graphics.TBitmap), default(Elrevia.Vcl.Graphics.TBitmap));
        this.Used.Size = Result + 1;
      }
      this.Used[Result] = true;
      return Result;
    }

    public TGlyphList(int AWidth, int AHeight, [System.Runtime.InteropServices.DefaultParameterValue(default(Elrevia.Vcl.Graphics.TColor))] Elrevia.Vcl.Graphics.TColor ABkColor) : 
        base(AWidth, AHeight, 0)
    {
      this.Used = new Elrevia.Vcl.Classes.TBits();
    }

    public TGlyphList(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }

    public override void Dispose()
    {
      if (!this.Disposed_)
      {
        this.Used.Free();
        base.Dispose();
        this.Disposed_ = true;
      }
    }

    public Int32 AddMasked(Elrevia.Vcl.Graphics.TBitmap Image, Elrevia.Vcl.Graphics.TColor MaskColor)
    {
      // The index may be a freed slot, whose old image ReplaceMasked overwrites.
      Int32 Result = this.AllocateIndex();
      this.ReplaceMasked(Result, Image, MaskColor);
      this.FCount++;
      return Result;
    }

    public void Delete(Int32 Index)
    {
      // Only a used slot changes the count, so deleting the same index twice lowers FCount once;
      // the image stays for AllocateIndex to reuse.
      if (this.Used[Index])
      {
        this.FCount--;
        this.Used[Index] = false;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public int Count
    {
      get
      {
        // Counts live glyphs, not image slots; TGlyphCache.ReturnList frees the list only when
        // this is 0.
        return this.FCount;
      }
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliantAttribute(false)]
    protected internal class TGlyphListClass : Elrevia.Vcl.Controls.TImageList.oi
    {
      public static Elrevia.Vcl.Buttons.TGlyphList.TGlyphListClass Instance;
      public TGlyphListClass()
      {
        this.FInstanceTypeHandle = typeof(Elrevia.Vcl.Buttons.TGlyphList).TypeHandle;
        // The chain that ClassParent and InheritsFrom follow continues into TImageList.oi.ale.
        this.FClassParent = Elrevia.Vcl.Controls.TImageList.oi.ale;
      }

      static TGlyphListClass()
      {
        Instance = new Elrevia.Vcl.Buttons.TGlyphList.TGlyphListClass();
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Buttons.TGlyphList).TypeHandle);
      }

      /// <summary>
      /// Each override builds a TGlyphList with the constructor that takes the same parameters.
      /// </summary>
      public override object __nac2c6e581de7d46666fbfc87(Int32 AWidth, Int32 AHeight, [System.Runtime.InteropServices.DefaultParameterValue(default(Elrevia.Vcl.Graphics.TColor))] Elrevia.Vcl.Graphics.TColor ABkColor)
      {
        return new Elrevia.Vcl.Buttons.TGlyphList(AWidth, AHeight, ABkColor);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        return new Elrevia.Vcl.Buttons.TGlyphList(AOwner);
      }

    }

    static TGlyphList()
    {
      // As in TGlyphCache, runs the Buttons unit's static constructor first.
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Buttons.Unit).TypeHandle);
    }

  }

}
