namespace Elrevia.Vcl.ImgList
{
  /// <summary>
  /// The unit's own class, whose class constructor the units that use it run.
  /// </summary>
  public class Unit
  {
  }
}
