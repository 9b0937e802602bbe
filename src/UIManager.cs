/*
 * Collects every UIAnimation under this object on Awake, along with their CanvasScalers. ShowUI
 * and HideUI use an id's enum value as an index into that array. SetScreen switches every scaler
 * between matching width and height.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
  /// <summary>
  /// The order here must match the order of UIAnimation children in the hierarchy, because each
  /// value is used as an array index.
  /// </summary>
  public enum id
  {
    loadScreen,
    loadIndicator,

    inGamePause,
    inGameLobby,
    inGameResults,
    inGameRestart,

    menu,

    menuTravel,
    menuTravelList,
    menuTravelTicket,
    menuTravelLevel,

    menuTravelLevelInfo,


    menuCups,
    menuCupsList,
    menuCupsLevel,


    menuShop,
    menuShopList,
    menuShopGifts,
    menuShopNoGems,
    menuShopNoGifts,
    menuShopExpensive,

    menuPlayer,
    menuPlayerDetails,
    menuPlayerSkin,
    menuPlayerUpdate,

    menuChest,
    menuChestOpen,

    menuDayReward,

    menuSettings,
    menuSettingsCloud,
    menuSettingsAgree,
    menuSettingsRestart,
    menuSettingsPolicy,

    menuAgreement,
    menuLanguage,

    menuCredits,
    ADsShow,

    menuExit,
    menuRateApp,

    menuHelp
  }

  private static UIAnimation[] uiAnim;
  private static CanvasScaler[] uiScale;

  private void Awake()
  {
    uiAnim = GetComponentsInChildren<UIAnimation>();
    uiScale = new CanvasScaler[uiAnim.Length];

    for(int i = 0; i < uiAnim.Length; i++)
      uiScale[i] = uiAnim[i].GetComponent<CanvasScaler>();
  }

  public static void SetScreen(bool isTab)
  {
    var scaleValue = 1f;

    // 0 matches width on tablets; 1 matches height elsewhere.
    if(isTab)
      scaleValue = 0;

    for(int i = 0; i < uiScale.Length; i++)
      uiScale[i].matchWidthOrHeight = scaleValue;
  }

  /// <summary>
  /// For example, id.menu is 6, so it animates the seventh UIAnimation found.
  /// </summary>
  public static void ShowUI(id uiID) => uiAnim[(int)uiID].ShowUI();
  public static void HideUI(id uiID) => uiAnim[(int)uiID].HideUI();
}
