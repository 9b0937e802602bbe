// Stand-in for the Unity engine, not Unity: the base of the scripts.
namespace UnityEngine
{
  public class MonoBehaviour : Behaviour
  {
  }
}
