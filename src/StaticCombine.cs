/*
 * Static-batches this object's children once on Awake, then disables itself.
 */
using UnityEngine;

public class StaticCombine : MonoBehaviour
{
  private void Awake() 
  {
    StaticBatchingUtility.Combine(this.gameObject);

    enabled = false;   
  }
}
