using UnityEngine;

public class Saving
{
  /// <summary>
  /// The player's saved value under key.
  /// </summary>
  public static string getData(string key)
  {
    return PlayerPrefs.GetString(key);
  }
}
