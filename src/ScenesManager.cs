/*
 * Gives the name of the scene SceneManager reports as active.
 */
using UnityEngine.SceneManagement;

public class ScenesManager
{
  public static string CurrentSceneName => SceneManager.GetActiveScene().name;
}
