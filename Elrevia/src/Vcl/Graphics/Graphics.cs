namespace Elrevia.Vcl.Graphics
{
  /// <summary>
  /// The unit's own class, whose class constructor the units that use it run.
  /// </summary>
  public class Unit
  {
  }

  /// <summary>
  /// A colour as an RGB value 0x00BBGGRR, the form that ColorTranslator.FromWin32 reads.
  /// </summary>
  public enum TColor
  {
  }

  /// <summary>
  /// A bitmap image.
  /// </summary>
  public class TBitmap
  {
    public readonly System.Drawing.Bitmap Bitmap;

    public TBitmap(System.Drawing.Bitmap ABitmap)
    {
      Bitmap = ABitmap;
    }
  }
}
