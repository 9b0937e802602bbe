/*
 * Runs ten checks in turn. Each check builds a small scene through Scene and prints one line read
 * back from it: Add makes objects, Fill sets private serialized fields by reflection, and Load
 * sends Awake to every object and then Start. PlayerPrefs, the active scene, RenderSettings and
 * Shader globals persist between checks, so each check sees what earlier ones left.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: builds a small scene of the scripts as Unity would, and prints what each script did.
/// </summary>
public class Program
{
  public static void Main()
  {
    // With secondZ 1 the two quads' 8 vertices hold 6 distinct positions, since (0,0,1) and
    // (1,0,1) appear in both, so a count of 6 means the duplicates were welded.
    MeshCombine road = Road(1f);
    Console.WriteLine($"1. road collision: {road.GetComponent<MeshCollider>().sharedMesh.vertices.Length} vertices after welding 2 quads, renderer enabled {road.GetComponent<MeshRenderer>().enabled}");

    // Houses sits at x 10 with children at local z 0 and 5, so their quads span world x 10 to 11
    // and z 0 to 1 and 5 to 6; mergeAtAwake is false, and Combine is called here.
    MergeMeshes houses = Houses(false);
    houses.Combine();
    Console.WriteLine($"2. mesh merge: {string.Join(" ", houses.GetComponent<MeshFilter>().sharedMesh.vertices)}, renderers enabled (own first) {string.Join(" ", houses.GetComponentsInChildren<MeshRenderer>().Select(each => each.enabled))}");

    SkinnedMeshRenderer[] skinned = Character().GetComponentsInChildren<SkinnedMeshRenderer>();
    // Part one has 2 bones with every weight on index 1, and part two has 1 bone with index 0.
    // Appending the bone lists in part order would give 3 bones and indexes 1 1 1 1 2 2 2 2.
    Console.WriteLine($"3. skinned merge: {skinned.Length} renderer, {skinned[0].bones.Length} bones, bone indexes {string.Join(" ", skinned[0].sharedMesh.boneWeights.Select(weight => weight.boneIndex0))}");

    // isPartOfStaticBatch has an internal setter that only the stub's
    // StaticBatchingUtility.Combine sets, marking every renderer it finds under the given root.
    Console.WriteLine($"4. static batching: batched {string.Join(" ", Level().GetComponentsInChildren<Renderer>().Select(each => each.isPartOfStaticBatch))}");

    LevelBounds();
    Console.WriteLine($"5. level bounds: center {PhysicBounds.Bounds.center}, size {PhysicBounds.Bounds.size}");

    (ItemCoin early, ItemCoin late, CarMove car) = Checkpoint();
    Console.WriteLine($"6. checkpoint: coin taken before the Mark active {early.gameObject.activeSelf}, coin taken after it active {late.gameObject.activeSelf}, car back at {car.transform.position}");

    GameObject[] lightsAndFlares = Lighting("level_1", 0);
    Console.WriteLine($"7. level lighting: sky {RenderSettings.skybox.name}, colours {RenderSettings.ambientSkyColor} {RenderSettings.ambientEquatorColor} {RenderSettings.ambientGroundColor}, active {string.Join(" ", lightsAndFlares.Where(each => each.activeSelf).Select(each => each.name))}, bloom {Shader.GetGlobalFloat("_BloomIntensity")}, textures {Shader.GetGlobalTexture("_Shadowmask").name} {Shader.GetGlobalTexture("_Lightmap").name} {Shader.GetGlobalTexture("_FogCube").name}");

    ShaderManager.UpdateFog(true);
    // The far value is kept in a local because the second UpdateFog call writes the same global;
    // GetGlobalInt gives 0 for a name never set.
    int far = Shader.GetGlobalInt("_FogEnd");
    ShaderManager.UpdateFog(false);
    Console.WriteLine($"8. fog: far {far}, near {Shader.GetGlobalInt("_FogEnd")}");

    Canvas[] screens = Screens().GetComponentsInChildren<Canvas>();
    // The cast indexes correctly only while the ids run 0, 1, 2 and so on: Screens adds one child
    // per id in Enum.GetValues order, sorted by value, and the ui object has no Canvas.
    Canvas shop = screens[(int)UIManager.id.menuShop];
    UIManager.HideUI(UIManager.id.menuShop);
    bool hidden = shop.enabled;
    UIManager.ShowUI(UIManager.id.menuShop);
    UIManager.SetScreen(true);
    Console.WriteLine($"9. screens: {screens.Length}, {shop.gameObject.name} enabled after HideUI {hidden}, after ShowUI {shop.enabled}, matchWidthOrHeight on a tablet {shop.GetComponent<CanvasScaler>().matchWidthOrHeight}");

    Scene.Load(Scene.Add<TimeManager>("clock"));
    ulong online = TimeManager.OnlineTime();
    // The sleep lets the stub's Time.unscaledTime, a real stopwatch, advance about one second
    // before the later reads.
    Thread.Sleep(1000);
    Console.WriteLine($"10. network time: OnlineTime {online}, OfflineTime a second later {TimeManager.OfflineTime}, GetNetworkTime {TimeManager.GetNetworkTime()}");
  }

  /// <summary>
  /// Two road quads, the second secondZ along the first; at 1 they share an edge.
  /// </summary>
  public static MeshCombine Road(float secondZ)
  {
    MeshCombine road = Scene.Add<MeshCombine>("road");
    MeshFilter[] pieces = { Scene.Add<MeshFilter>("road 1", road.transform), Scene.Add<MeshFilter>("road 2", road.transform) };
    pieces[1].transform.localPosition = new Vector3(0f, 0f, secondZ);
    foreach (MeshFilter piece in pieces)
      piece.sharedMesh = Scene.Quad();
    Scene.Fill(road, "road_meshes", pieces);
    Scene.Load(road);
    return road;
  }

  public static MergeMeshes Houses(bool mergeAtAwake)
  {
    MergeMeshes houses = Scene.Add<MergeMeshes>("houses");
    houses.transform.position = new Vector3(10f, 0f, 0f);
    for (int i = 0; i < 2; i++)
    {
      MeshFilter house = Scene.Add<MeshRenderer>("house " + i, houses.transform).gameObject.AddComponent<MeshFilter>();
      house.transform.localPosition = new Vector3(0f, 0f, 5f * i);
      house.sharedMesh = Scene.Quad();
    }
    Scene.Fill(houses, "mergeAtAwake", mergeAtAwake);
    Scene.Load(houses);
    return houses;
  }

  /// <summary>
  /// Two skinned parts, with 2 bones and then 1; every vertex follows a part's last bone.
  /// </summary>
  public static SkinnedMeshCombiner Character()
  {
    SkinnedMeshCombiner character = Scene.Add<SkinnedMeshCombiner>("character");
    foreach (int boneCount in new[] { 2, 1 })
    {
      SkinnedMeshRenderer part = Scene.Add<SkinnedMeshRenderer>("part", character.transform);
      // The bones are new root objects, not under the character, so Load sends them no messages
      // and GetComponentsInChildren never reaches them.
      part.bones = Enumerable.Range(0, boneCount).Select(i => new GameObject("bone " + i).transform).ToArray();
      part.sharedMesh = Scene.Quad();
      part.sharedMesh.boneWeights = Enumerable.Repeat(new BoneWeight { boneIndex0 = boneCount - 1 }, 4).ToArray();
      part.sharedMesh.bindposes = Enumerable.Repeat(Matrix4x4.identity, boneCount).ToArray();
      part.material = new Material { name = "skin" };
    }
    Scene.Load(character);
    return character;
  }

  public static StaticCombine Level()
  {
    StaticCombine level = Scene.Add<StaticCombine>("level");
    Scene.Add<MeshRenderer>("rock", level.transform);
    Scene.Add<MeshRenderer>("tree", level.transform);
    Scene.Load(level);
    return level;
  }

  public static void LevelBounds()
  {
    BoxCollider box = Scene.Add<BoxCollider>("level bounds");
    box.gameObject.AddComponent<PhysicBounds>();
    box.transform.position = new Vector3(50f, 0f, 0f);
    // The collider's own bounds come to center (50, 10, 0) and size (100, 20, 400): the stub maps
    // center and center + size to world space, (50, 10, 0) and (150, 30, 400), and subtracts.
    box.center = new Vector3(0f, 10f, 0f);
    box.size = new Vector3(100f, 20f, 400f);
    Scene.Load(box);
  }

  /// <summary>
  /// A coin taken, the Mark, then another coin taken and the car moved, and Restore.
  /// </summary>
  public static (ItemCoin early, ItemCoin late, CarMove car) Checkpoint()
  {
    ItemCoin early = Scene.Add<ItemCoin>("coin 1");
    ItemCoin late = Scene.Add<ItemCoin>("coin 2");
    CarMove car = Scene.Add<CarMove>("car");
    car.transform.position = new Vector3(0f, 0f, 2f);
    // Load follows the position set above, so CarMove's Awake records (0, 0, 2) as the start.
    Scene.Load(early, late, car);

    early.gameObject.SetActive(false);
    RestoreManager.Add(early);
    RestoreManager.Mark();
    late.gameObject.SetActive(false);
    RestoreManager.Add(late);
    car.transform.position = new Vector3(0f, 0f, 30f);
    RestoreManager.Add(car);
    RestoreManager.Restore();
    return (early, late, car);
  }

  /// <summary>
  /// The starter level's save ("lvl" n, cup 2) in the named scene; gives the lights, then the flares.
  /// </summary>
  public static GameObject[] Lighting(string sceneName, int lightType)
  {
    PlayerPrefs.SetString("lvl", "n");
    PlayerPrefs.SetString("cup", "c2");
    // The stub's LoadScene only records the name, which ScenesManager.CurrentSceneName then
    // returns; the save and scene are set before Load.
    SceneManager.LoadScene(sceneName);
    CameraManager camera = Scene.Add<CameraManager>("camera");
    // One intensity per light type, so lightType must be 0 or 1: UpdateBloomData(0) sets
    // _BloomIntensity to 0.5, 1 sets 1.5, and any other index throws.
    Scene.Fill(camera, "bloomIntensity", new[] { 0.5f, 1.5f });
    ShaderManager shaders = Scene.Add<ShaderManager>("shaders");
    GameObject[] lights = Two(i => new GameObject("light " + i));
    GameObject[] flares = Two(i => new GameObject("flare " + i));
    Scene.Fill(shaders, "lights", lights);
    Scene.Fill(shaders, "flares", flares);
    Scene.Fill(shaders, "shadowmask", Two(i => new Texture { name = "shadowmask " + i }));
    Scene.Fill(shaders, "lightmap", Two(i => new Texture { name = "lightmap " + i }));
    Scene.Fill(shaders, "fogCube", Two(i => new Texture { name = "fog " + i }));
    Scene.Fill(shaders, "skyCube", Two(i => new Material { name = "sky " + i }));
    Scene.Fill(shaders, "SkyColor", Two(i => new Color(i, 0.5f, 1f)));
    Scene.Fill(shaders, "EquatorColor", Two(i => new Color(i, 0.4f, 0.8f)));
    Scene.Fill(shaders, "GroundColor", Two(i => new Color(i, 0.2f, 0.1f)));
    Scene.Fill(shaders, "lightType", lightType);
    // The camera comes first, so its Awake sets CameraManager.Instance before shaders gets Awake.
    Scene.Load(camera, shaders);
    return lights.Concat(flares).ToArray();
  }

  /// <summary>
  /// One screen for each UIManager.id, in its order.
  /// </summary>
  public static UIManager Screens()
  {
    UIManager ui = Scene.Add<UIManager>("ui");
    foreach (UIManager.id screen in Enum.GetValues(typeof(UIManager.id)))
      Scene.Add<CanvasScaler>(screen.ToString(), ui.transform).gameObject.AddComponent<UIAnimation>();
    Scene.Load(ui);
    return ui;
  }

  private static T[] Two<T>(Func<int, T> make) => new[] { make(0), make(1) };
}
