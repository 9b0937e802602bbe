using System;
using Xunit;

public class TimeManagerTests
{
  [Fact]
  public void NetworkTimeIsTheServersClock()
  {
    Scene.Load(Scene.Add<TimeManager>("clock"));
    double secondsSince1900 = (DateTime.UtcNow - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    ulong online = TimeManager.OnlineTime();

    Assert.InRange(online, secondsSince1900 - 5, secondsSince1900 + 5);
    Assert.True(TimeManager.OfflineTime >= online);
    Assert.InRange(TimeManager.GetNetworkTime(), DateTime.Now.AddSeconds(-5), DateTime.Now.AddSeconds(5));
  }
}
