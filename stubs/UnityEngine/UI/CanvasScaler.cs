// Stand-in for the Unity engine, not Unity: how a canvas scales to the screen.
namespace UnityEngine.UI
{
  [RequireComponent(typeof(Canvas))]
  public class CanvasScaler : MonoBehaviour
  {
    public float matchWidthOrHeight { get; set; }
  }
}
