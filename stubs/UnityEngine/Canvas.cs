// Stand-in for the Unity engine, not Unity: a screen of UI, shown while enabled.
namespace UnityEngine
{
  public class Canvas : Behaviour
  {
  }
}
