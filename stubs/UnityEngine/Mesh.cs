// Stand-in for the Unity engine, not Unity: vertices and triangles, with bones for skinning.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public class Mesh : Object
  {
    public Vector3[] vertices { get; set; } = new Vector3[0];

    public int[] triangles { get; set; } = new int[0];

    public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];

    public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];

    /// <summary>
    /// The stand-in keeps no bounds, as nothing reads them.
    /// </summary>
    public void RecalculateBounds()
    {
    }

    /// <summary>
    /// Puts each entry's mesh after the ones before it, as one submesh; an entry with no mesh is
    /// skipped. The stand-in has no submeshes or lightmaps, so the other flags change nothing.
    /// </summary>
    public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true, bool hasLightmapData = false)
    {
      var newVertices = new List<Vector3>();
      var newTriangles = new List<int>();
      foreach (CombineInstance instance in combine.Where(instance => instance.mesh != null))
      {
        int offset = newVertices.Count;
        newTriangles.AddRange(instance.mesh.triangles.Select(index => index + offset));
        newVertices.AddRange(useMatrices ? instance.mesh.vertices.Select(instance.transform.MultiplyPoint3x4) : instance.mesh.vertices);
      }
      vertices = newVertices.ToArray();
      triangles = newTriangles.ToArray();
    }
  }
}
