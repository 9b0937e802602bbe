// Stand-in for the Unity engine, not Unity: the game's clock.
using System.Diagnostics;

namespace UnityEngine
{
  public static class Time
  {
    private static readonly Stopwatch clock = Stopwatch.StartNew();

    /// <summary>
    /// Real seconds since the start.
    /// </summary>
    public static float unscaledTime => (float)clock.Elapsed.TotalSeconds;
  }
}
