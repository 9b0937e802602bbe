// Stand-in for the Unity engine, not Unity: marks renderers as batched; nothing is drawn.
namespace UnityEngine
{
  public static class StaticBatchingUtility
  {
    public static void Combine(GameObject staticBatchRoot)
    {
      foreach (Renderer renderer in staticBatchRoot.GetComponentsInChildren<Renderer>())
        renderer.isPartOfStaticBatch = true;
    }
  }
}
