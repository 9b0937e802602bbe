// Stand-in for the Unity engine, not Unity: the values every shader reads, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
  public static class Shader
  {
    private static readonly Dictionary<string, object> globals = new Dictionary<string, object>();

    public static void SetGlobalTexture(string name, Texture value) => globals[name] = value;

    public static void SetGlobalInt(string name, int value) => globals[name] = value;

    public static void SetGlobalFloat(string name, float value) => globals[name] = value;

    public static Texture GetGlobalTexture(string name) => GetGlobal<Texture>(name);

    public static int GetGlobalInt(string name) => GetGlobal<int>(name);

    public static float GetGlobalFloat(string name) => GetGlobal<float>(name);

    /// <summary>
    /// A name read as another type than it was set with throws here; Unity stores int globals as
    /// floats and converts between them.
    /// </summary>
    private static T GetGlobal<T>(string name) => globals.TryGetValue(name, out object value) ? (T)value : default;
  }
}
