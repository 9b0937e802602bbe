// Stand-in for the Unity engine, not Unity: a box for physics.
namespace UnityEngine
{
  public class BoxCollider : Collider
  {
    public Vector3 center { get; set; }

    public Vector3 size { get; set; }

    public override Bounds bounds
    {
      get
      {
        Matrix4x4 toWorld = transform.localToWorldMatrix;
        Vector3 worldCenter = toWorld.MultiplyPoint3x4(center);
        return new Bounds(worldCenter, toWorld.MultiplyPoint3x4(center + size) - worldCenter);
      }
    }
  }
}
