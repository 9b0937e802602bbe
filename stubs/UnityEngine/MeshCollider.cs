// Stand-in for the Unity engine, not Unity: a mesh for physics.
namespace UnityEngine
{
  public class MeshCollider : Collider
  {
    public Mesh sharedMesh { get; set; }
  }
}
