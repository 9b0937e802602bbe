/*
 * xUnit makes a new CheckpointTests for each test, so the constructor's Restart and Remove run
 * before every test. RestoreManager is called through its type, and its state carries over between
 * tests.
 */
using UnityEngine;
using Xunit;

public class CheckpointTests
{
  public CheckpointTests()
  {
    RestoreManager.Restart();
    RestoreManager.Remove();
  }

  [Fact]
  public void RestoreBringsBackOnlyWhatChangedAfterTheMark()
  {
    (ItemCoin early, ItemCoin late, CarMove car) = Program.Checkpoint();

    Assert.False(early.gameObject.activeSelf);
    Assert.True(late.gameObject.activeSelf);
    Assert.Equal(new Vector3(0f, 0f, 2f), car.transform.position);
  }

  [Fact]
  public void RestoreDropsWhatItRestoredRestartReachesAllAndRemoveTrimsToTheMark()
  {
    (ItemCoin early, ItemCoin late, _) = Program.Checkpoint();
    // Late is hidden again but not added back, so the next Restore leaves it hidden.
    late.gameObject.SetActive(false);
    RestoreManager.Restore();
    Assert.False(late.gameObject.activeSelf);

    RestoreManager.Restart();
    RestoreManager.Restore();
    Assert.True(early.gameObject.activeSelf);

    early.gameObject.SetActive(false);
    RestoreManager.Add(early);
    RestoreManager.Mark();
    RestoreManager.Add(late);
    RestoreManager.Remove();
    RestoreManager.Restart();
    RestoreManager.Restore();
    Assert.True(early.gameObject.activeSelf);
    Assert.False(late.gameObject.activeSelf);
  }
}
