/*
 * Keeps map tiles stocked with spawned pixelmon, trainer and ad points, and runs the enemy portal
 * sequence. When a tile activates, each kind gets an empty list under the key "x_y", and a
 * coroutine is started that chooses what to spawn. The coroutine stores a target count in the
 * matching registration dictionary, then instantiates one point per second until the list reaches
 * that target. A removal event shrinks the list and restarts the coroutine once the list falls to
 * half the target or below; tile deactivation destroys the tile's points and drops its entries.
 * The portal spawn, the enemy's scale-in and the camera event set two flags that Update consumes
 * together.
 */
using ActionStreetMap.Core;
using ActionStreetMap.Core.Scene;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using engine.events;
using engine.helpers;
using engine.system;
using engine.unity;
using UnityEngine;

public class MapPointSpawnController : MonoSingleton<MapPointSpawnController>
{
    Transform playerTransform;
    /// <summary>
    /// One grid shared by all three point kinds; it is initialised with the tile size in
    /// AddToMapGrid and again the first time a spawn coroutine finds no container.
    /// </summary>
    readonly MapGridRegistrator mapGrid = new MapGridRegistrator();
    
    GameObject mapPointsContainer;
    float tileSize;

    TrainerData trainerData;
    /// <summary>
    /// Points alive in each tile, keyed "x_y"; a key exists from the first Fill call until the tile
    /// deactivates, and the spawn loops stop as soon as it disappears.
    /// </summary>
    readonly Dictionary<string, List<MapGamePoint>> monInSections = new Dictionary<string, List<MapGamePoint>>();
    /// <summary>
    /// Target size per tile, set by the spawn coroutine; removal handlers refill only tiles with an
    /// entry here, so removals before the coroutine sets it, or after deactivation, trigger no
    /// refill.
    /// </summary>
    readonly Dictionary<string, int> monInSectionsRegistration = new Dictionary<string, int>();

    /// <summary>
    /// Same pairing of live list and target as the pixelmon dictionaries, for trainers.
    /// </summary>
    readonly Dictionary<string, List<MapGamePoint>> trainerInSections = new Dictionary<string, List<MapGamePoint>>();
    readonly Dictionary<string, int> trainerInSectionsRegistration = new Dictionary<string, int>();

    /// <summary>
    /// Same pairing again, for ad points.
    /// </summary>
    readonly Dictionary<string, List<MapGamePoint>> adsInSections = new Dictionary<string, List<MapGamePoint>>();
    readonly Dictionary<string, int> adsInSectionsRegistration = new Dictionary<string, int>();

    ParticleSystem portalParticle;
    GameObject portalAnimation;
    GameObject enemy;
    /// <summary>
    /// isCameraComplete and isPortalComplete are set independently, by the camera event and by the
    /// end of the enemy scale tween; Update acts only when both are true and then clears both.
    /// </summary>
    bool isCameraComplete;
    bool isPortalComplete;

    /// <summary>
    /// Cleared on application quit so that deactivation and removal handlers stop destroying and
    /// refilling points during shutdown.
    /// </summary>
    bool isActive;

    /// <summary>
    /// Static so that points can read them; Init fills them from the summed skill values of the
    /// current cube data.
    /// </summary>
    public static float minInteractionMonDistance;
    public static float minVisibleMonDistance;
    public static bool ignoreDistance;

    public static bool enablemobs = true;

    protected override void Init()
    {
        isActive = true;

        minInteractionMonDistance = ArtikulController.Get.GetSkill(ArtikulController.Get.GetCubeData().id, SkillId.PICKUP_DISTANCE).floatValSum;
        minVisibleMonDistance = ArtikulController.Get.GetSkill(ArtikulController.Get.GetCubeData().id, SkillId.SENSE_DISTANCE).floatValSum;

        MapUnitsController.Get.Subscribe(MapUnitsController.EventType.REMOVE_PIXELMON, OnRemoveMyPixelmon);
        MapUnitsController.Get.Subscribe(MapUnitsController.EventType.REMOVE_TRAINER, OnRemoveTrainer);
        MapUnitsController.Get.Subscribe(MapUnitsController.EventType.REMOVE_ADS, OnRemoveAds);
        MapUnitsController.Get.Subscribe(MapUnitsController.EventType.ENEMY_CAMERA_COMPLETE, OnEnemyCameraComplete);

        ASMController.Subscribe(ASMController.EventType.TILE_ACTIVATE, OnTileActivate);
        ASMController.Subscribe(ASMController.EventType.TILE_DEACTIVATE, OnTileDeactivate);

        DependSceneEvent<ApplicationQuitUnityEvent>.GlobalSubscribe(OnApplicationQuit, false);
    }
    
    protected override void OnDestroy()
    {
        DependSceneEvent<ApplicationQuitUnityEvent>.GlobalUnsubscribe(OnApplicationQuit);
        MapUnitsController.Get.Unsubscribe(MapUnitsController.EventType.REMOVE_PIXELMON, OnRemoveMyPixelmon);
        MapUnitsController.Get.Unsubscribe(MapUnitsController.EventType.REMOVE_TRAINER, OnRemoveTrainer);
        MapUnitsController.Get.Unsubscribe(MapUnitsController.EventType.REMOVE_ADS, OnRemoveAds);
        MapUnitsController.Get.Unsubscribe(MapUnitsController.EventType.ENEMY_CAMERA_COMPLETE, OnEnemyCameraComplete);
        
        ASMController.Unsubscribe(ASMController.EventType.TILE_ACTIVATE, OnTileActivate);
        ASMController.Unsubscribe(ASMController.EventType.TILE_DEACTIVATE, OnTileDeactivate);
    }

    protected override void OnApplicationQuit()
    {
        isActive = false;
    }

    void OnTileActivate(BaseASMEventData bd)
    {
        var d = bd as TimeManagerEventData;
        // The key format must match the one built from SectionCoordX and SectionCoordZ in the
        // removal handlers, or refills never find the tile.
        var s = d.indexTileX + "_" + d.indexTileY;
        // A tile that still holds a list is not refilled on reactivation; the list only goes away
        // on deactivation.
        if (!monInSections.ContainsKey(s)) FillPixelmonInSection(d.indexTileX, d.indexTileY);
        if (!trainerInSections.ContainsKey(s)) FillTrainerInSection(d.indexTileX, d.indexTileY);
        if (!adsInSections.ContainsKey(s)) FillAdsInSection(d.indexTileX, d.indexTileY);
    }

    void OnTileDeactivate(BaseASMEventData bd)
    {
        // Unlike activation, this is ignored after application quit.
        if (!isActive) return;

        var d = bd as TimeManagerEventData;
        var s = d.indexTileX + "_" + d.indexTileY;

        // Registration is removed first, so any removal handler reached while these points are
        // destroyed returns before touching the list.
        monInSectionsRegistration.Remove(s);
        if (monInSections.ContainsKey(s))
        {
            for (var i = 0; i < monInSections[s].Count; ++i)
            {
                monInSections[s][i].DestroyMapGamePoint();
            }
            monInSections.Remove(s);
        }

        trainerInSectionsRegistration.Remove(s);
        if (trainerInSections.ContainsKey(s))
        {
            for (var i = 0; i < trainerInSections[s].Count; ++i)
            {
                trainerInSections[s][i].DestroyMapGamePoint();
            }
            trainerInSections.Remove(s);
        }

        adsInSectionsRegistration.Remove(s);
        if (adsInSections.ContainsKey(s))
        {
            for (var i = 0; i < adsInSections[s].Count; ++i)
            {
                adsInSections[s][i].DestroyMapGamePoint();
            }
            adsInSections.Remove(s);
        }
    }

    public void AddToMapGrid(MapGamePoint mgp)
    {
        // Re-initialises the shared grid with the current tile size on every call.
        tileSize = ASMController.Get.TileSize;
        mapGrid.Init(tileSize);

        // Rounds rather than truncates: with a tile size of 100, x = 130 gives index 1 and x = 170
        // gives 2; exact halves round to even, so 150 and 250 both give 2.
        int i = Convert.ToInt32(mgp.transform.position.x / ASMController.Get.TileSize);
        int j = Convert.ToInt32(mgp.transform.position.z / ASMController.Get.TileSize);
        var key = i + "_" + j;
        mapGrid.Add(mgp, key);
    }

    #region trainer
    void OnRemoveTrainer(MapUnitsController.MapUnitsEventArgs obj)
    {
        if (!isActive) return;

        var m = obj.Unit.GetComponent<MapGamePoint>();
        var key = m.SectionCoordX + "_" + m.SectionCoordZ;
        mapGrid.Remove(m);
        // Points from a tile whose coroutine has not set a target yet, or that was deactivated,
        // are only dropped from the grid.
        if (!trainerInSectionsRegistration.ContainsKey(key)) return;

        trainerInSections[key].Remove(m);
        // With a target of 4, the coroutine restarts when 2 or fewer trainers remain; it tops the
        // list back up rather than starting over, with a fresh bonus roll setting the new target.
        if (trainerInSections[key].Count <= trainerInSectionsRegistration[key] * 0.5f)
        {
            FillTrainerInSection((int)m.SectionCoordX, (int)m.SectionCoordZ);
        }
    }

    void FillTrainerInSection(int i, int j)
    {
        var key = i + "_" + j;
        // An existing list is kept so that a refill appends to the points still alive.
        if (!trainerInSections.ContainsKey(key)) trainerInSections[key] = new List<MapGamePoint>();
        StartCoroutine(SpawnTrainerss(i, j));
    }

    IEnumerator SpawnTrainerss(int i, int j)
    {
        // Waits one frame when there is no player yet; it does not loop until one exists.
        if (MapUnitsController.Get.MyPlayer == null)
        {
            yield return null;
        }

        // The first spawn finds the container every point is parented to, initialises the grid,
        // then waits a frame.
        if (mapPointsContainer == null)
        {
            mapPointsContainer = GameObject.FindWithTag("MonContainer");
            tileSize = ASMController.Get.TileSize;
            mapGrid.Init(tileSize);
            yield return null;
        }

        var sectionKey = i + "_" + j;

        int bonusId = ISystemInfo.Get.IsLowDevice ? SettingsController.Get.SpawnTrainerSmallBonus : SettingsController.Get.SpawnTrainerBonus;
        var bonusResult = BonusController.Get.ProcessBonus(bonusId);
        var candidates = new List<int>();
        // Expands the bonus result into one entry per unit: artikuls {7: 2, 9: 1} give candidates
        // [7, 7, 9].
        foreach (var a in bonusResult.artikuls)
        {
            int c = 0;
            while (c < a.Value)
            {
                candidates.Add(a.Key);
                c++;
            }
        }

        // The target is the number of distinct artikul keys, not the candidate count: in the
        // example above it is 2, so an empty tile uses only [7, 7].
        trainerInSectionsRegistration[sectionKey] = bonusResult.artikuls.Count;

        int count = bonusResult.artikuls.Count;
        int cn = 0;

        // Tile corner offset by half a tile, handed to the grid as the section position: tile 2
        // with size 100 gives x = 150; y is fixed at 1.05.
        Vector3 sectionPos = new Vector3(i * tileSize - tileSize / 2, 1.05f, j * tileSize - tileSize / 2);

        // The loop tops the tile up to the target, so a refill only replaces missing points. It
        // ends early if the tile is deactivated between the one-second steps, or once every
        // candidate is spawned while points were taken meanwhile.
        while (trainerInSections.ContainsKey(sectionKey) && trainerInSections[sectionKey].Count < count && cn < candidates.Count)
        {
            MapGamePoint tr = SpawnTrainerByID(candidates[cn], i, j, sectionKey);
            cn += 1;

            // Each point goes through two Add overloads: first with the section position and a
            // grid flag (true for trainers), then the plain keyed form also used by AddToMapGrid.
            mapGrid.Add(tr, sectionKey, sectionPos, true);
            mapGrid.Add(tr, sectionKey);

            yield return new WaitForSeconds(1);
        }
    }

    MapGamePoint SpawnTrainerByID(int id_, int i, int j, string sectionKey)
    {
        // This local trainerData is separate from the field that the portal sequence uses.
        var trainerData = ArtikulController.Get.GetTrainerDataByArtikulId(id_);
        var trainerPath = Path.Combine(PrefabDefinitions.PathToTrainers, trainerData.prefabName);
        // Loaded by path under Resources, so prefabName must match a prefab there.
        var trainerObj = Resources.Load(trainerPath) as GameObject;
        var trainerInstance = Instantiate(trainerObj, Vector3.zero, 
            Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
        trainerInstance.transform.parent = mapPointsContainer.transform;
        var trainerPoint = trainerInstance.GetComponent<TrainerPoint>();
        trainerPoint.SetTrainerData(i, j, trainerData);
        // The point is added to the tile list before returning, which is what advances the spawn
        // loop's count check.
        trainerInSections[sectionKey].Add(trainerPoint);
        return trainerPoint;
    }
    #endregion

    #region pixel mon
    void OnRemoveMyPixelmon(MapUnitsController.MapUnitsEventArgs obj)
    {
        if (!isActive) return;

        var m = obj.Unit.GetComponent<MapGamePoint>();
        var key = m.SectionCoordX + "_" + m.SectionCoordZ;
        mapGrid.Remove(m);
        if (!monInSectionsRegistration.ContainsKey(key)) return;

        monInSections[key].Remove(m);
        // Same threshold as for trainers: a target of 3 refills at 1 remaining, since 1 <= 1.5.
        if (monInSections[key].Count <= monInSectionsRegistration[key] * 0.5f)
        {
            FillPixelmonInSection((int)m.SectionCoordX, (int)m.SectionCoordZ);
        }
    }

    void FillPixelmonInSection(int i, int j)
    {
        var key = i + "_" + j;
        if (!monInSections.ContainsKey(key)) monInSections[key] = new List<MapGamePoint>();
        StartCoroutine(SpawnPixelMons(i, j));
    }

    IEnumerator SpawnPixelMons(int i, int j)
    {
        if (MapUnitsController.Get.MyPlayer == null)
        {
            yield return null;
        }

        if (mapPointsContainer == null)
        {
            mapPointsContainer = GameObject.FindWithTag("MonContainer");
            tileSize = ASMController.Get.TileSize;
            mapGrid.Init(tileSize);
            yield return null;
        }

        var sectionKey = i + "_" + j;
        // Unlike the trainer and ad coroutines, this one exits if the tile was deactivated during
        // the waits above.
        if (!monInSections.ContainsKey(sectionKey))
        {
            yield break;
        }

        int bonusId = ISystemInfo.Get.IsLowDevice ? SettingsController.Get.SpawnMonsSmallBonus : SettingsController.Get.SpawnMonsBonus;
        bool calculateGrid = true;
        // Only the origin tile "0_0" gets special bonus selection; each later check overrides the
        // earlier ones, so the notification case wins when several apply.
        if (sectionKey.Equals("0_0"))
        {
            if (ISystemInfo.Get.IsLowDevice)
            {
                bonusId = SettingsController.Get.SpawnMonsTrashBonus;
            }

            // Until firstInitSpawn is set, the first-spawn bonus is used and calculateGrid is
            // passed to the grid as false.
            if (!UserController.Get.CurrentUser.settings.firstInitSpawn)
            {
                bonusId = SettingsController.Get.FirstSpawnMonsBonus;
                calculateGrid = false;
            }

            if (UserController.Get.CurrentUser.settings.notifInitSpawn)
            {
                UserController.Get.SetNotifInitSpawn();
                bonusId = 10;
                calculateGrid = false;
            }
        }

        var bonusResult = BonusController.Get.ProcessBonus(bonusId);
        var candidates = new List<int>();
        foreach (var a in bonusResult.artikuls)
        {
            int c = 0;
            while (c < a.Value)
            {
                candidates.Add(a.Key);
                c++;
            }
        }
        
        monInSectionsRegistration[sectionKey] = bonusResult.artikuls.Count;

        int count = bonusResult.artikuls.Count;
        int cn = 0;

        Vector3 sectionPos = new Vector3(i * tileSize - tileSize / 2, 1.05f, j * tileSize - tileSize / 2);

        while (monInSections.ContainsKey(sectionKey) && monInSections[sectionKey].Count < count && cn < candidates.Count)
        {
            MapGamePoint mon = SpawnPixelMonByID(candidates[cn], i, j, sectionKey);
            cn += 1;
            
            // calculateGrid is false only in the origin-tile cases above.
            mapGrid.Add(mon, sectionKey, sectionPos, calculateGrid);
            mapGrid.Add(mon, sectionKey);

            yield return new WaitForSeconds(1);
        }

        // Runs after the spawn loop finishes, so the first-map annotation shows once per user, and
        // only after the tile is filled or abandoned.
        if (!UserController.Get.CurrentUser.stats.firstShowGameMap)
        {
            AnnotationsController.Show(0);
            UserController.Get.FirstShowGameMap();
        }
    }

    MapGamePoint SpawnPixelMonByID(int id_, int i, int j, string sectionKey)
    {
        var pixelMonData = ArtikulController.Get.GetPixelMonDataByArtikulId(id_);
        var monPath = Path.Combine(PrefabDefinitions.PathToPixelMons, pixelMonData.prefabName);
        var monObj = Resources.Load(monPath) as GameObject;
        var monInstance = Instantiate(monObj, Vector3.zero,
            Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
        monInstance.transform.parent = mapPointsContainer.transform;
        var monPoint = monInstance.GetComponent<PixelMonPoint>();
        monPoint.SetPixelMonData(i, j, pixelMonData);
        monInSections[sectionKey].Add(monPoint);
        return monPoint;
    }
    #endregion

    #region ads
    void OnRemoveAds(MapUnitsController.MapUnitsEventArgs obj)
    {
        if (!isActive) return;

        var m = obj.Unit.GetComponent<MapGamePoint>();
        var key = m.SectionCoordX + "_" + m.SectionCoordZ;
        mapGrid.Remove(m);
        if (!adsInSectionsRegistration.ContainsKey(key)) return;

        adsInSections[key].Remove(m);
        // Target 5 refills at 2 remaining, target 3 at 1.
        if (adsInSections[key].Count <= adsInSectionsRegistration[key] * 0.5f)
        {
            FillAdsInSection((int)m.SectionCoordX, (int)m.SectionCoordZ);
        }
    }

    void FillAdsInSection(int i, int j)
    {
        var key = i + "_" + j;
        if (!adsInSections.ContainsKey(key)) adsInSections[key] = new List<MapGamePoint>();
        StartCoroutine(SpawnAds(i, j));
    }

    IEnumerator SpawnAds(int i, int j)
    {
        if (MapUnitsController.Get.MyPlayer == null)
        {
            yield return null;
        }

        if (mapPointsContainer == null)
        {
            mapPointsContainer = GameObject.FindWithTag("MonContainer");
            tileSize = ASMController.Get.TileSize;
            mapGrid.Init(tileSize);
            yield return null;
        }

        var sectionKey = i + "_" + j;

        // Ads use a fixed target instead of a bonus roll: 3 on low devices, 5 otherwise.
        adsInSectionsRegistration[sectionKey] = ISystemInfo.Get.IsLowDevice ? 3 : 5;

        int count = adsInSectionsRegistration[sectionKey];

        Vector3 sectionPos = new Vector3(i * tileSize - tileSize / 2, 1.05f, j * tileSize - tileSize / 2);

        // There is no candidate limit here, so the loop runs until the tile holds the target or is
        // deactivated.
        while (adsInSections.ContainsKey(sectionKey) && adsInSections[sectionKey].Count < count)
        {
            // Calls the three-argument SpawnAds overload, not this coroutine.
            MapGamePoint ad = SpawnAds(i, j, sectionKey);

            mapGrid.Add(ad, sectionKey, sectionPos, true);
            mapGrid.Add(ad, sectionKey);

            yield return new WaitForSeconds(1);
        }
    }
    
    MapGamePoint SpawnAds(int i, int j, string sectionKey)
    {
        // Every ad uses the same AdvertCube prefab.
        var adPath = Path.Combine(PrefabDefinitions.PathToAds, "AdvertCube");
        var adObj = Resources.Load(adPath) as GameObject;
        var adInstance = Instantiate(adObj, Vector3.zero, Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0));
        adInstance.transform.parent = mapPointsContainer.transform;
        var adPoint = adInstance.GetComponent<ADSPoint>();
        adPoint.SetADS(i, j);
        adsInSections[sectionKey].Add(adPoint);
        return adPoint;
    }
    #endregion

    public void SpawnEnemyPortal()
    {
        // Picks a GYM artikul at random; the index stays below Count, so it is valid whenever the
        // list is non-empty. The result goes into the field that SpawnEnemyPlayer and Update read.
        var enamiesArtikuls = ArtikulController.Get.GetArtikuls(ArtikulType.GYM);
        var artikulId = enamiesArtikuls[UnityEngine.Random.Range(0, enamiesArtikuls.Count)].id;
        trainerData = ArtikulController.Get.GetTrainerDataByArtikulId(artikulId);

        // The portal sits 7 units ahead of the player and 5 up; the enemy later appears at the
        // same ground point.
        var pos = MapUnitsController.Get.MyPlayer.position + MapUnitsController.Get.MyPlayer.forward * 7;
        var fxPath = Path.Combine(PrefabDefinitions.PathToFX, "Portal");
        var portal = Resources.Load(fxPath) as GameObject;
        pos.y += 5;
        portalAnimation = Instantiate(portal, pos, Quaternion.identity);
        portalParticle = portalAnimation.GetComponent<ParticleSystem>();
        // Invoke finds the method by name, so renaming SpawnEnemyPlayer stops the enemy from
        // appearing; it fires after 30% of the particle duration, e.g. 0.6 s for a 2 s effect.
        Invoke("SpawnEnemyPlayer", portalParticle.duration * 0.3f);
        MapUnitsController.Get.Dispatch(MapUnitsController.EventType.ENEMY_PORTAL_APPEAR);
    }

    void SpawnEnemyPlayer()
    {
        var trainerPath = Path.Combine(PrefabDefinitions.PathToEnemies, trainerData.prefabName);
        var trainerObj = Resources.Load(trainerPath) as GameObject;
        var pos = MapUnitsController.Get.MyPlayer.position + MapUnitsController.Get.MyPlayer.forward * 7;
        // The enemy faces back toward the player and starts at zero scale.
        enemy = Instantiate(trainerObj, pos, Quaternion.LookRotation(-MapUnitsController.Get.MyPlayer.forward, Vector3.up));
        enemy.transform.localScale = Vector3.zero;

        var anim = enemy.transform.GetChild(0).GetComponent<Animator>();
        // The animator on the first child is enabled only on devices that are not low-end.
        if (anim != null && !ISystemInfo.Get.IsLowDevice) anim.enabled = true;

        // The scale-up takes half the particle duration, so with the 30% delay a 2 s effect
        // finishes at 1.6 s; completion supplies the portal half of the Update condition.
        enemy.transform.DOScale(1, portalParticle.duration * 0.5f).OnComplete(() =>
        {
            isPortalComplete = true;
            Destroy(portalAnimation);
            MapUnitsController.Get.Dispatch(MapUnitsController.EventType.ENEMY_PORTAL_DISAPPEAR);
        });
    }

    void OnEnemyCameraComplete(MapUnitsController.MapUnitsEventArgs obj)
    {
        isCameraComplete = true;
    }

    void Update()
    {
        // Both flags must be set, in either order; clearing them at the end makes this run once
        // per portal sequence.
        if (isCameraComplete && isPortalComplete)
        {
            // Uses the field set in SpawnEnemyPortal, with no trainer point, an empty nick and
            // zero cups.
            if (trainerData != null) FightWindow.Show(new FightWindowParams(trainerData, null, string.Empty, 0));
            if (MapUnitsController.Get.EnemyPlayer != null)
            {
                Destroy(MapUnitsController.Get.EnemyPlayer.gameObject);
                MapUnitsController.Get.EnemyPlayer = null;
            }
            MapUnitsController.Get.MyPlayer.GetComponent<PlayerCameraController>().SetState(PlayerCameraController.State.COMMON);
            MapScreen.Get.SetActiveUI(true);
            isCameraComplete = false;
            isPortalComplete = false;
        }
    }
}
