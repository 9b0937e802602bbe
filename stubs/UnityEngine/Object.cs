// Stand-in for the Unity engine, not Unity: the base of its objects.
namespace UnityEngine
{
  public class Object
  {
    public string name { get; set; }

    /// <summary>
    /// Takes a component off its object at once.
    /// </summary>
    public static void DestroyImmediate(Object obj)
    {
      if (obj is Component component)
        component.gameObject.components.Remove(component);
    }
  }
}
