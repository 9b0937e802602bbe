using UnityEngine;

/// <summary>
/// Hidden in play when it is used up; Restore shows it again.
/// </summary>
public class ItemCrystal : MonoBehaviour
{
  public void Restore()
  {
    gameObject.SetActive(true);
  }
}
