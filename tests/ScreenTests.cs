/*
 * Checks that UIManager toggles a single canvas by its id, and sets every CanvasScaler to match
 * width on tablets and height otherwise.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
  [Fact]
  public void ScreensShowHideByIdAndScaleByWidthOnlyOnTablets()
  {
    Canvas[] screens = Program.Screens().GetComponentsInChildren<Canvas>();

    UIManager.HideUI(UIManager.id.menuShop);
    Assert.Equal(new[] { "menuShop" }, screens.Where(each => !each.enabled).Select(each => each.gameObject.name));
    UIManager.ShowUI(UIManager.id.menuShop);
    Assert.All(screens, each => Assert.True(each.enabled));

    UIManager.SetScreen(true);
    // A matchWidthOrHeight of 0 scales by width, and 1 scales by height.
    Assert.All(screens, each => Assert.Equal(0f, each.GetComponent<CanvasScaler>().matchWidthOrHeight));
    UIManager.SetScreen(false);
    Assert.All(screens, each => Assert.Equal(1f, each.GetComponent<CanvasScaler>().matchWidthOrHeight));
  }
}
