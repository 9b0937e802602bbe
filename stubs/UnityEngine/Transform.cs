// Stand-in for the Unity engine, not Unity: place, scale and parent of an object, with no rotation.
using System.Collections.Generic;

namespace UnityEngine
{
  public class Transform : Component
  {
    internal readonly List<Transform> children = new List<Transform>();
    private Transform parent;

    public Vector3 localPosition { get; set; }

    public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

    public Vector3 position
    {
      get => parentToWorldMatrix.MultiplyPoint3x4(localPosition);
      set => localPosition = parentToWorldMatrix.inverse.MultiplyPoint3x4(value);
    }

    /// <summary>
    /// The local position and scale stay as they are.
    /// </summary>
    public void SetParent(Transform value)
    {
      parent?.children.Remove(this);
      parent = value;
      parent?.children.Add(this);
    }

    private Matrix4x4 parentToWorldMatrix => parent == null ? Matrix4x4.identity : parent.localToWorldMatrix;

    public Matrix4x4 localToWorldMatrix => parentToWorldMatrix * Matrix4x4.Translate(localPosition) * Matrix4x4.Scale(localScale);

    public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;
  }
}
