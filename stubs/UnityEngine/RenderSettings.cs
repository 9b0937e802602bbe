// Stand-in for the Unity engine, not Unity: the scene's sky and ambient light.
namespace UnityEngine
{
  public static class RenderSettings
  {
    public static Material skybox { get; set; }

    public static Color ambientSkyColor { get; set; }

    public static Color ambientEquatorColor { get; set; }

    public static Color ambientGroundColor { get; set; }
  }
}
