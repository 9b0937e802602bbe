// Stand-in for the Unity engine, not Unity: one mesh to combine and where it goes.
namespace UnityEngine
{
  public struct CombineInstance
  {
    public Mesh mesh;
    public Matrix4x4 transform;
  }
}
