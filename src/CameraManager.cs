using UnityEngine;

public class CameraManager : MonoBehaviour
{
  public static CameraManager Instance { get; private set; }

  /// <summary>
  /// One bloom intensity per light type.
  /// </summary>
  [SerializeField] private float[] bloomIntensity;

  private void Awake()
  {
    Instance = this;
  }

  public void UpdateBloomData(int lightType)
  {
    Shader.SetGlobalFloat("_BloomIntensity", bloomIntensity[lightType]);
  }
}
