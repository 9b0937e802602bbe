// Stand-in for the Unity engine, not Unity: the player's saved values, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
  public static class PlayerPrefs
  {
    private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

    public static string GetString(string key) => values.TryGetValue(key, out string value) ? value : "";

    public static void SetString(string key, string value) => values[key] = value;
  }
}
