/*
 * Builds a physics-only road surface on Awake. It merges the assigned MeshFilters in world space
 * into this object's mesh, welds shared vertices with MeshWelder and hands the result to the
 * MeshCollider. It then hides the renderer.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshCollider))]
public class MeshCombine : MonoBehaviour
{
  [SerializeField] private MeshFilter[] road_meshes;
  private Mesh newMesh;

  private void Awake()
  {
    CombineInstance[] combine = new CombineInstance[road_meshes.Length];

    for (int i = 0; i < road_meshes.Length; i++)
    {
      combine[i].mesh = road_meshes[i].sharedMesh;
      combine[i].transform = road_meshes[i].transform.localToWorldMatrix;
    }

    newMesh = transform.GetComponent<MeshFilter>().mesh;
    newMesh.CombineMeshes(combine);

    var meshWelder = new TELVOZO.MeshHelper.MeshWelder(newMesh);

    meshWelder.Weld();

    // This runs after welding so that the collider gets the welded geometry.
    transform.GetComponent<MeshCollider>().sharedMesh = newMesh;

    transform.GetComponent<MeshRenderer>().enabled = false;
    transform.gameObject.SetActive(true);
  }
}
