// Stand-in for the Unity engine, not Unity: a material, by name only.
namespace UnityEngine
{
  public class Material : Object
  {
  }
}
