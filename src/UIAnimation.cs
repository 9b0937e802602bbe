using UnityEngine;

/// <summary>
/// One screen of the UI, shown while its Canvas is enabled.
/// </summary>
public class UIAnimation : MonoBehaviour
{
  public void ShowUI()
  {
    GetComponent<Canvas>().enabled = true;
  }

  public void HideUI()
  {
    GetComponent<Canvas>().enabled = false;
  }
}
