// Stand-in for the Unity engine, not Unity: holds an object's mesh.
namespace UnityEngine
{
  public class MeshFilter : Component
  {
    public Mesh sharedMesh { get; set; }

    /// <summary>
    /// Makes a new mesh when there is none.
    /// </summary>
    public Mesh mesh => sharedMesh ?? (sharedMesh = new Mesh());
  }
}
