/*
 * Checks the level's world-space bounds, and the lighting and fog state that static setup calls
 * write into PhysicBounds.Bounds, RenderSettings and Shader globals. Each test runs a setup call
 * and then reads that shared state back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
  [Fact]
  public void BoundsAreTheLevelBoxInWorldSpace()
  {
    Program.LevelBounds();

    Assert.Equal(new Vector3(50f, 10f, 0f), PhysicBounds.Bounds.center);
    Assert.Equal(new Vector3(100f, 20f, 400f), PhysicBounds.Bounds.size);
  }

  [Fact]
  public void BoundsAreZeroSizeWithoutABox()
  {
    // A scene that holds only a PhysicBounds object and no box must report a zero size.
    Scene.Load(Scene.Add<PhysicBounds>("no box"));

    Assert.Equal(new Vector3(0f, 0f, 0f), PhysicBounds.Bounds.size);
  }

  [Fact]
  public void StarterLevelLightsTheSavedCup()
  {
    GameObject[] lightsAndFlares = Program.Lighting("level_1", 0);

    Assert.Equal("sky 1", RenderSettings.skybox.name);
    Assert.Equal(new Color(1f, 0.2f, 0.1f), RenderSettings.ambientGroundColor);
    // For level_1 with argument 0, only the second and fourth returned objects stay active.
    Assert.Equal(new[] { false, true, false, true }, lightsAndFlares.Select(each => each.activeSelf));
    Assert.Equal(1.5f, Shader.GetGlobalFloat("_BloomIntensity"));
    Assert.Equal("fog 1", Shader.GetGlobalTexture("_FogCube").name);
  }

  [Fact]
  public void MenuBloomsTheSerializedLightTypeAndTakesTexturesAtZero()
  {
    // Bloom is zeroed first, so reading 1.5 afterwards proves that the menu call set it.
    Shader.SetGlobalFloat("_BloomIntensity", 0f);
    Program.Lighting("menu_scene", 1);

    Assert.Equal(1.5f, Shader.GetGlobalFloat("_BloomIntensity"));
    // The texture ending in 0 is expected even though 1 was passed.
    Assert.Equal("shadowmask 0", Shader.GetGlobalTexture("_Shadowmask").name);
  }

  [Fact]
  public void FogEndsFartherWhenFar()
  {
    ShaderManager.UpdateFog(true);
    Assert.Equal(-90, Shader.GetGlobalInt("_FogEnd"));

    ShaderManager.UpdateFog(false);
    Assert.Equal(-50, Shader.GetGlobalInt("_FogEnd"));
  }
}
