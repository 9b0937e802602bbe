using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays Unity's part for a small scene: makes objects, fills their serialized fields as the
/// scene loader does, then sends Awake and Start.
/// </summary>
public static class Scene
{
  public static T Add<T>(string name, Transform parent = null) where T : Component
  {
    var gameObject = new GameObject(name);
    gameObject.transform.SetParent(parent);
    return gameObject.AddComponent<T>();
  }

  public static void Fill(Component component, string field, object value)
  {
    component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
  }

  /// <summary>
  /// Awake to every object under the roots, then Start to every one.
  /// </summary>
  public static void Load(params Component[] roots)
  {
    foreach (string message in new[] { "Awake", "Start" })
    {
      foreach (Component root in roots)
      {
        foreach (Transform each in root.GetComponentsInChildren<Transform>())
          each.gameObject.SendMessage(message);
      }
    }
  }

  /// <summary>
  /// A square of side 1 on the ground, corner at the origin.
  /// </summary>
  public static Mesh Quad()
  {
    var mesh = new Mesh();
    mesh.vertices = new[] { new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f), new Vector3(0f, 0f, 1f), new Vector3(1f, 0f, 1f) };
    mesh.triangles = new[] { 0, 2, 1, 2, 3, 1 };
    return mesh;
  }
}
