/*
 * Checks that TimeManager reads a network clock counted in seconds since 1900. It also checks that
 * an unanswered request returns 0 and leaves no socket open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class TimeManagerTests
{
  [Fact]
  public void NetworkTimeIsTheServersClock()
  {
    Scene.Load(Scene.Add<TimeManager>("clock"));
    // Online time is compared against this count with five seconds of slack either way.
    double secondsSince1900 = (DateTime.UtcNow - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    ulong online = TimeManager.OnlineTime();

    Assert.InRange(online, secondsSince1900 - 5, secondsSince1900 + 5);
    Assert.True(TimeManager.OfflineTime >= online);
    Assert.InRange(TimeManager.GetNetworkTime(), DateTime.Now.AddSeconds(-5), DateTime.Now.AddSeconds(5));
  }

  [Fact]
  public void ASilentServerLeavesNoSocketOpen()
  {
    int sockets = OpenSockets();
    // Suspending the time daemon leaves the request unanswered. The finally block resumes it even
    // when the assertion fails.
    Process.Start("pkill", "-STOP chronyd").WaitForExit();
    try
    {
      Assert.Equal(0UL, TimeManager.OnlineTime());
    }
    finally
    {
      Process.Start("pkill", "-CONT chronyd").WaitForExit();
    }
    Assert.Equal(sockets, OpenSockets());
  }

  private static int OpenSockets()
  {
    // Each entry in /proc/self/fd links to what it refers to, and socket descriptors read as
    // "socket:", so only those are counted.
    return Directory.GetFiles("/proc/self/fd").Count(fd => new FileInfo(fd).LinkTarget?.StartsWith("socket:") == true);
  }
}
