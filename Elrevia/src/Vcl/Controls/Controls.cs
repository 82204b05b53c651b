using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Elrevia.Vcl.Graphics;

namespace Elrevia.Vcl.Controls
{
  /// <summary>
  /// The unit's own class, whose class constructor the units that use it run.
  /// </summary>
  public class Unit
  {
  }

  /// <summary>
  /// A list of images, each Width x Height, whose transparent pixels come from a mask or a mask
  /// colour.
  /// </summary>
  public class TImageList : IDisposable
  {
    internal readonly List<Bitmap> FImages = new List<Bitmap>();
    protected internal bool Disposed_;
    public readonly int Width;
    public readonly int Height;

    public TImageList(int AWidth, int AHeight, TColor ABkColor)
    {
      Width = AWidth;
      Height = AHeight;
    }

    /// <summary>
    /// An image list of the usual 16 x 16 size.
    /// </summary>
    public TImageList(System.ComponentModel.Component AOwner) : this(16, 16, 0)
    {
    }

    /// <summary>
    /// Appends a copy of Image, or a blank image when Image is null, with the pixels set in Mask
    /// transparent; returns its index.
    /// </summary>
    public int Add(TBitmap Image, TBitmap Mask)
    {
      FImages.Add(Copy(Image, (X, Y, Pixel) => (Mask != null) && (X < Mask.Bitmap.Width) && (Y < Mask.Bitmap.Height)
        && ((Mask.Bitmap.GetPixel(X, Y).ToArgb() & 0xFFFFFF) != 0)));
      return FImages.Count - 1;
    }

    /// <summary>
    /// The image at Index becomes a copy of NewImage with the pixels of MaskColor transparent.
    /// </summary>
    public void ReplaceMasked(int Index, TBitmap NewImage, TColor MaskColor)
    {
      int Transparent = ColorTranslator.FromWin32((int)MaskColor).ToArgb();
      FImages[Index].Dispose();
      FImages[Index] = Copy(NewImage, (X, Y, Pixel) => Pixel.ToArgb() == Transparent);
    }

    /// <summary>
    /// A Width x Height copy of the top left of Image (blank when Image is null), with the pixels
    /// that IsTransparent picks made transparent.
    /// </summary>
    private Bitmap Copy(TBitmap Image, Func<int, int, Color, bool> IsTransparent)
    {
      Bitmap Result = new Bitmap(Width, Height);
      if (Image != null)
        for (int Y = 0; Y < Math.Min(Height, Image.Bitmap.Height); Y++)
          for (int X = 0; X < Math.Min(Width, Image.Bitmap.Width); X++)
          {
            Color Pixel = Image.Bitmap.GetPixel(X, Y);
            Result.SetPixel(X, Y, IsTransparent(X, Y, Pixel) ? Color.Transparent : Pixel);
          }
      return Result;
    }

    public virtual void Dispose()
    {
      if (!this.Disposed_)
      {
        foreach (Bitmap Image in FImages) Image.Dispose();
        FImages.Clear();
        this.Disposed_ = true;
      }
    }

    public void Free()
    {
      Elrevia.Delphi.System.TObjectHelper.Free(this);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliantAttribute(false)]
    public class oi : Elrevia.Delphi.System.TMetaClass
    {
      public static Elrevia.Vcl.Controls.TImageList.oi ale;
      public oi()
      {
        this.FInstanceTypeHandle = typeof(Elrevia.Vcl.Controls.TImageList).TypeHandle;
      }

      static oi()
      {
        ale = new Elrevia.Vcl.Controls.TImageList.oi();
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Controls.TImageList).TypeHandle);
      }

      public virtual object __nac2c6e581de7d46666fbfc87(Int32 AWidth, Int32 AHeight, TColor ABkColor)
      {
        return new Elrevia.Vcl.Controls.TImageList(AWidth, AHeight, ABkColor);
      }

      public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        return new Elrevia.Vcl.Controls.TImageList(AOwner);
      }
    }
  }
}
