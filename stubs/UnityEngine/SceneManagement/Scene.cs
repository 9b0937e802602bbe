// Stand-in for the Unity engine, not Unity: a scene, by name only.
namespace UnityEngine.SceneManagement
{
  public struct Scene
  {
    internal Scene(string name)
    {
      this.name = name;
    }

    public string name { get; }
  }
}
