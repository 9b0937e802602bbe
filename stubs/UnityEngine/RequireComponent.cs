// Stand-in for the Unity engine, not Unity: a component that AddComponent adds first.
using System;

namespace UnityEngine
{
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public class RequireComponent : Attribute
  {
    public Type m_Type0;

    public RequireComponent(Type requiredComponent)
    {
      m_Type0 = requiredComponent;
    }
  }
}
