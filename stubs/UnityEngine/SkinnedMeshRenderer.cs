// Stand-in for the Unity engine, not Unity: the renderer of a mesh that follows bones.
namespace UnityEngine
{
  public class SkinnedMeshRenderer : Renderer
  {
    public Mesh sharedMesh { get; set; }

    public Transform[] bones { get; set; }
  }
}
