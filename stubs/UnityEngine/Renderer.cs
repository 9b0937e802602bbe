// Stand-in for the Unity engine, not Unity: draws nothing, and keeps what it would draw with.
namespace UnityEngine
{
  public class Renderer : Component
  {
    public bool enabled { get; set; } = true;

    public Material sharedMaterial { get; set; }

    public Material material
    {
      get => sharedMaterial;
      set => sharedMaterial = value;
    }

    public bool isPartOfStaticBatch { get; internal set; }
  }
}
