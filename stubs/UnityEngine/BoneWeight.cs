// Stand-in for the Unity engine, not Unity: the bones a vertex follows.
namespace UnityEngine
{
  public struct BoneWeight
  {
    public int boneIndex0;
    public int boneIndex1;
    public int boneIndex2;
    public int boneIndex3;
  }
}
