/*
 * Merges the meshes of every MeshFilter under this object, its own included, into this object's
 * mesh. It hides the source renderers and then shows the merged result. It runs from Awake when
 * mergeAtAwake is set, or whenever Combine is called.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class MergeMeshes : MonoBehaviour 
{
  private Mesh newMesh;
  [SerializeField] private bool mergeAtAwake;

  private void Awake()
  {
    if(mergeAtAwake)
      Combine();
  }

	public void Combine() 
  {
    MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
    CombineInstance[] combine = new CombineInstance[meshFilters.Length];
    int i = 0;
    while (i < meshFilters.Length) 
    {
      combine[i].mesh = meshFilters[i].sharedMesh;
      combine[i].transform = meshFilters[i].transform.localToWorldMatrix;
      meshFilters[i].GetComponent<MeshRenderer>().enabled = false;
      i++;
    }

    newMesh = transform.GetComponent<MeshFilter>().mesh;

    // With the flag set, the matrices are ignored, so parts stay in their own local space, and
    // lightmap data is kept.
    if(mergeAtAwake)
      newMesh.CombineMeshes(combine, true, false, true);
    else   
      newMesh.CombineMeshes(combine);

    transform.GetComponent<MeshFilter>().sharedMesh = newMesh;
    transform.GetComponent<MeshRenderer>().enabled = true;
  }
}
