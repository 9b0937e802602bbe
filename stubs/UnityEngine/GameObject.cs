// Stand-in for the Unity engine, not Unity: an object of the scene, holding its components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public class GameObject : Object
  {
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
      this.name = name;
      transform = AddComponent<Transform>();
    }

    public Transform transform { get; }

    public bool activeSelf { get; private set; } = true;

    public void SetActive(bool value)
    {
      activeSelf = value;
    }

    public T AddComponent<T>() where T : Component
    {
      return (T)AddComponent(typeof(T));
    }

    /// <summary>
    /// As in Unity, the components that the type's RequireComponent attributes name come first.
    /// </summary>
    private Component AddComponent(Type type)
    {
      foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
      {
        if (!components.Any(required.m_Type0.IsInstanceOfType))
          AddComponent(required.m_Type0);
      }
      var component = (Component)Activator.CreateInstance(type);
      component.gameObject = this;
      components.Add(component);
      return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>()
    {
      var results = new List<T>();
      GetComponentsInChildren(false, results);
      return results.ToArray();
    }

    /// <summary>
    /// This object first, then its children depth-first in the order they were added.
    /// </summary>
    public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
    {
      if (!activeSelf && !includeInactive)
        return;
      results.AddRange(components.OfType<T>());
      foreach (Transform child in transform.children)
        child.gameObject.GetComponentsInChildren(includeInactive, results);
    }

    /// <summary>
    /// Calls the method, public or private, on each MonoBehaviour of this object.
    /// </summary>
    public void SendMessage(string methodName)
    {
      foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
        behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(behaviour, null);
    }
  }
}
