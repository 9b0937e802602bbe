// Stand-in for the Unity engine, not Unity: marks a field that the scene fills.
using System;

namespace UnityEngine
{
  [AttributeUsage(AttributeTargets.Field)]
  public class SerializeField : Attribute
  {
  }
}
