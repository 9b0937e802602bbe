// Stand-in for the Unity engine, not Unity: how the editor shows a colour; nothing here reads it.
using System;

namespace UnityEngine
{
  [AttributeUsage(AttributeTargets.Field)]
  public class ColorUsageAttribute : Attribute
  {
    public ColorUsageAttribute(bool showAlpha, bool hdr)
    {
    }
  }
}
