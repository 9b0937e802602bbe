// Stand-in for the Unity engine, not Unity: which scene is active; loading one only names it.
namespace UnityEngine.SceneManagement
{
  public static class SceneManager
  {
    private static Scene activeScene;

    public static Scene GetActiveScene() => activeScene;

    public static void LoadScene(string sceneName) => activeScene = new Scene(sceneName);
  }
}
