/*
 * Picks one lighting set by index for the scene. Outside the menu with lvl "n", the index comes
 * from the saved cup value and drives the skybox, ambient colours, light, flare and bloom.
 * Otherwise the index becomes 0. Either way, the global shadowmask, lightmap and fog textures
 * follow that index.
 */
using UnityEngine;
public class ShaderManager : MonoBehaviour
{
  [SerializeField] private Texture[] shadowmask;
  [SerializeField] private Texture[] lightmap;
  [SerializeField] private Texture[] fogCube;
  [SerializeField] private Material[] skyCube;
  [SerializeField] private GameObject[] lights;
  [SerializeField] private GameObject[] flares;

  [SerializeField] [ColorUsage(false, true)] private Color[] SkyColor;
  [SerializeField] [ColorUsage(false, true)] private Color[] EquatorColor;
  [SerializeField] [ColorUsage(false, true)] private Color[] GroundColor;

  [SerializeField] private int lightType;

  private void Start()
  {
    if(Saving.getData("lvl") == "n" && ScenesManager.CurrentSceneName != "menu_scene")//IF IT IS STARTER LEVEL
    {
      // The second character of "cup" minus one gives the index; for example, '2' gives 1. Every
      // array needs at least index+1 entries.
      lightType = intParse.ParseFast(Saving.getData("cup").Substring(1,1)) - 1;

      RenderSettings.skybox = skyCube[lightType];
      RenderSettings.ambientSkyColor = SkyColor[lightType];
      RenderSettings.ambientEquatorColor = EquatorColor[lightType];
      RenderSettings.ambientGroundColor = GroundColor[lightType];

      // Each flare is paired with the light at the same index, so flares must be at least as long
      // as lights.
      for(int i = 0; i < lights.Length; i++)
      {
        lights[i].SetActive(false);
        flares[i].SetActive(false);
      }

      lights[lightType].SetActive(true);
      flares[lightType].SetActive(true);

      CameraManager.Instance.UpdateBloomData(lightType);
    }
    else
    {
      // Bloom gets the serialized value before the reset, so the textures always use set 0.
      CameraManager.Instance.UpdateBloomData(lightType);
      lightType = 0;
    }

    Shader.SetGlobalTexture("_Shadowmask", shadowmask[lightType]);
    Shader.SetGlobalTexture("_Lightmap", lightmap[lightType]);
    Shader.SetGlobalTexture("_FogCube", fogCube[lightType]);
  }

  public static void UpdateFog(bool isFar)
  {
    if(isFar)
      Shader.SetGlobalInt("_FogEnd", -90 );
    else
      Shader.SetGlobalInt("_FogEnd", -50 );
  }
}
