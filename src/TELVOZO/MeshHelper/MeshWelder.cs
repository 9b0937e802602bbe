using System.Collections.Generic;
using UnityEngine;

namespace TELVOZO.MeshHelper
{
  /// <summary>
  /// Welds a mesh: vertices that share a position become one, and the triangles point at it.
  /// </summary>
  public class MeshWelder
  {
    private Mesh mesh;

    //Constructor
    public MeshWelder(Mesh aMesh)
    {
      mesh = aMesh;
    }

    public void Weld()
    {
      Vector3[] positions = mesh.vertices;
      int[] triangles = mesh.triangles;

      // One Vertex per distinct position; weldedIndex maps each old index to it.
      var vertices = new List<Vertex>();
      var indexAt = new Dictionary<Vector3, int>();
      var weldedIndex = new int[positions.Length];

      for (int i = 0; i < positions.Length; i++)
      {
        if (!indexAt.TryGetValue(positions[i], out weldedIndex[i]))
        {
          weldedIndex[i] = vertices.Count;
          indexAt.Add(positions[i], vertices.Count);
          vertices.Add(new Vertex(positions[i]));
        }
      }

      for (int i = 0; i < triangles.Length; i++)
        triangles[i] = weldedIndex[triangles[i]];

      var welded = new Vector3[vertices.Count];

      for (int i = 0; i < welded.Length; i++)
        welded[i] = vertices[i].pos;

      // Triangles first: they already fit the smaller vertex array.
      mesh.triangles = triangles;
      mesh.vertices = welded;
    }
  }
}
