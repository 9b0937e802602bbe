using UnityEngine;

/// <summary>
/// Moves in play; Restore puts it back where it was at Awake.
/// </summary>
public class FallObj : MonoBehaviour
{
  private Vector3 startPosition;

  private void Awake()
  {
    startPosition = transform.position;
  }

  public void Restore()
  {
    transform.position = startPosition;
  }
}
