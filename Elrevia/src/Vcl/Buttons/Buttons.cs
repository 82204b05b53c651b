namespace Elrevia.Vcl.Buttons
{
  /// <summary>
  /// The unit's own class, whose class constructor TGlyphCache and TGlyphList run.
  /// </summary>
  public class Unit
  {
  }
}
