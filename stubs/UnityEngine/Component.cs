// Stand-in for the Unity engine, not Unity: a part of a GameObject.
namespace UnityEngine
{
  public class Component : Object
  {
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
  }
}
