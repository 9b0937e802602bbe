/*
 * On Start, merges every SkinnedMeshRenderer under this object, including inactive ones, into one
 * new renderer using the first one's material, then disables itself. Bone weights are shifted, and
 * bones and bindposes are appended in renderer order so they match the combined vertices.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkinnedMeshCombiner : MonoBehaviour
{
  private static Material mat;

  private List<Transform> bones = new List<Transform>();
  private List<BoneWeight> boneWeights = new List<BoneWeight>();
  private List<CombineInstance> combineInstances = new List<CombineInstance>();
  private List<SkinnedMeshRenderer> smRenderers = new List<SkinnedMeshRenderer>();
  private List<Matrix4x4> bindPoses = new List<Matrix4x4>();

  private void Start()
  {
    CombineMeshes(gameObject);

    enabled = false;
  }

  private void CombineMeshes(GameObject o)
  {
    bones.Clear();
    boneWeights.Clear();
    combineInstances.Clear();
    smRenderers.Clear();

    o.GetComponentsInChildren(true, smRenderers);

    mat = smRenderers[0].material;

    var combinedCount = 0;

    for(var i=0; i<smRenderers.Count; i++)
    {
      var smr = smRenderers[i];
      var meshBones = smr.sharedMesh.boneWeights;

      foreach(var bw in meshBones)
      {
        var bw1 = bw;

        // The offset is the bone count of the earlier renderers. For example, after a 3-bone mesh,
        // bone 0 becomes 3.
        bw1.boneIndex0 += combinedCount;
        bw1.boneIndex1 += combinedCount;
        bw1.boneIndex2 += combinedCount;
        bw1.boneIndex3 += combinedCount;

        boneWeights.Add(bw1);
      }

      combinedCount += smr.bones.Length;

      var smrBones = smr.bones;

      for(var j=0; j<smrBones.Length; j++)
      {
        bones.Add(smrBones[j]);
        // Combined vertices are in world space, so each bindpose first maps world space back into
        // the renderer's local space.
        bindPoses.Add(smr.sharedMesh.bindposes[j] * smr.transform.worldToLocalMatrix);
      }

      var ci = new CombineInstance();
      ci.mesh = smr.sharedMesh;
      ci.transform = smr.transform.localToWorldMatrix;
      combineInstances.Add(ci);

      DestroyImmediate(smr);
    }

    var smRenderer = o.AddComponent<SkinnedMeshRenderer>();

    smRenderer.sharedMesh = new Mesh();
    // Submeshes are merged into one so the single material covers everything.
    smRenderer.sharedMesh.CombineMeshes(combineInstances.ToArray(), true, true );
    smRenderer.sharedMaterial = mat;

    // assign bones
    smRenderer.bones = bones.ToArray();
    // These are set after combining because CombineMeshes replaces the vertex data they index.
    smRenderer.sharedMesh.boneWeights = boneWeights.ToArray();
    smRenderer.sharedMesh.bindposes = bindPoses.ToArray();

    smRenderer.sharedMesh.RecalculateBounds();
  }
}
