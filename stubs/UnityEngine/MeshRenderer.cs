// Stand-in for the Unity engine, not Unity: the renderer of a MeshFilter's mesh.
namespace UnityEngine
{
  public class MeshRenderer : Renderer
  {
  }
}
