// Stand-in for the Unity engine, not Unity: a texture, by name only.
namespace UnityEngine
{
  public class Texture : Object
  {
  }
}
