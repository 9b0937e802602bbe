/*
 * Builds road, house, character and level objects through Program and checks how the merge
 * components combine child meshes. It covers welded collision geometry, world-space versus local
 * merging, one skinned renderer that holds all bones, and static batching.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MeshTests
{
  [Fact]
  public void RoadCollisionWeldsOnlySharedPositionsAndKeepsEveryTriangle()
  {
    MeshCombine road = Program.Road(1f);
    Mesh collision = road.GetComponent<MeshCollider>().sharedMesh;
    // Skip(1) drops the root's own MeshFilter, which GetComponentsInChildren lists first. Each
    // child triangle corner is then moved into world space with its own piece's matrix.
    var corners = road.GetComponentsInChildren<MeshFilter>().Skip(1).SelectMany(piece => piece.sharedMesh.triangles.Select(index => piece.transform.localToWorldMatrix.MultiplyPoint3x4(piece.sharedMesh.vertices[index])));

    // Only six distinct positions remain after welding, yet the next assertion still finds every
    // triangle corner in its original order.
    Assert.Equal(6, collision.vertices.Length);
    Assert.Equal(corners, collision.triangles.Select(index => collision.vertices[index]));
    Assert.False(road.GetComponent<MeshRenderer>().enabled);
  }

  [Fact]
  public void CombineMergesChildrenInWorldSpaceAndDrawsOnlyTheMerge()
  {
    MergeMeshes houses = Program.Houses(false);
    houses.Combine();

    Assert.Equal(new Vector3(10f, 0f, 5f), houses.GetComponent<MeshFilter>().sharedMesh.vertices[4]);
    Assert.Equal(new[] { true, false, false }, houses.GetComponentsInChildren<MeshRenderer>().Select(each => each.enabled));
  }

  [Fact]
  public void MergeAtAwakeKeepsLocalPositions()
  {
    // Vertex 4, which lands at (10, 0, 5) when combined later, stays at the origin when the merge
    // runs at Awake.
    Assert.Equal(new Vector3(0f, 0f, 0f), Program.Houses(true).GetComponent<MeshFilter>().sharedMesh.vertices[4]);
  }

  [Fact]
  public void SkinnedMergeLeavesOneRendererWithEveryBoneAndShiftsLaterIndexes()
  {
    SkinnedMeshRenderer[] skinned = Program.Character().GetComponentsInChildren<SkinnedMeshRenderer>();

    Assert.Single(skinned);
    Assert.Equal(3, skinned[0].bones.Length);
    // The first four vertices keep bone index 1 and the next four read 2, so a later mesh's
    // indexes are shifted within the three merged bones.
    Assert.Equal(new[] { 1, 1, 1, 1, 2, 2, 2, 2 }, skinned[0].sharedMesh.boneWeights.Select(weight => weight.boneIndex0));
  }

  [Fact]
  public void StaticCombineBatchesTheChildrenOnce()
  {
    StaticCombine level = Program.Level();

    Assert.All(level.GetComponentsInChildren<Renderer>(), each => Assert.True(each.isPartOfStaticBatch));
    Assert.False(level.enabled);
  }
}
