// Stand-in for the Unity engine, not Unity: a shape for physics.
namespace UnityEngine
{
  public class Collider : Component
  {
    /// <summary>
    /// In world space; only the BoxCollider of the stand-in has a shape.
    /// </summary>
    public virtual Bounds bounds { get; }
  }
}
