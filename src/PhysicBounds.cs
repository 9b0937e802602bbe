/*
 * Shares one BoxCollider's world bounds statically. The latest Awake wins, and empty bounds at the
 * origin are returned when none is set.
 */
using UnityEngine;

public class PhysicBounds : MonoBehaviour
{
  private static BoxCollider box_collider;

  private void Awake()
  {
    box_collider = GetComponent<BoxCollider>();
  }

  public static Bounds Bounds
  {
    get
    {
      if(box_collider != null)
        return box_collider.bounds;
      else
        return new Bounds(new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f));
    }
  }
}
