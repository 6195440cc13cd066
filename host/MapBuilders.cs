// Doing Unity's part for the map: scene "Map" (the player with its camera, the map controller, the
// container of map points, the ground quads, the tile load indicator) and the map HUD prefab.
using UnityEngine;

public static class MapBuilders
{
    public static void Register()
    {
        EngineHost.RegisterScene("Map", BuildMap);
        EngineHost.RegisterPrefab("UI/UIMap", () =>
        {
            var ui = EngineHost.Blank("UIMap").GetComponent<UIMap>();
            ui.animatedCubes.gameObject.AddComponent<Animation>();
            ui.CubesCnt.gameObject.AddComponent<Animation>();
            return ui.gameObject;
        });
    }

    static void BuildMap()
    {
        // Placed ahead of the player, so it goes first when the scene unloads for a race: the map
        // player leaving then is no removal of the racing player (which would show the kill cam).
        new GameObject("MapUnitsController").AddComponent<MapUnitsController>();
        new GameObject("ASMController").AddComponent<ASMController>();
        new GameObject("MonContainer").tag = "MonContainer";

        var player = new GameObject("Player");
        player.tag = "Player";
        player.layer = LayerMask.NameToLayer("Player");
        player.AddComponent<MapUnitsRegistrator>().UnitType = MapUnitsType.MY_PLAYER;
        var components = player.AddComponent<PlayerComponents>();
        player.AddComponent<PlayerStateController>();
        player.AddComponent<PlayerAnimatorController>();
        var camera = Builders.Child(player, "Camera").AddComponent<Camera>();
        camera.gameObject.tag = "MainCamera";
        player.AddComponent<PlayerCameraController>().playerCamera = camera;
        player.AddComponent<PlayerControlController>();
        components.tapPoint = Builders.Child(player, "TapPoint");
        components.tapPoint.AddComponent<ParticleSystem>();
        components.tapPoint.SetActive(false);
        var radar = Builders.Child(player, "Radar");
        Builders.Child(radar, "MonsterRadar");
        Builders.Child(radar, "DetectRadar");
        radar.AddComponent<PlayerRadar>();

        // Ground quads of 100 m lying flat on the Quad layer, which taps hit.
        var quads = new GameObject("QuadController").AddComponent<QuadController>();
        quads.quad = Builders.Child(quads.gameObject, "Quad");
        quads.quad.tag = "Quad";
        quads.quad.layer = LayerMask.NameToLayer("Quad");
        quads.quad.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        quads.quad.transform.localScale = Vector3.one * 100f;
        quads.quad.AddComponent<MeshRenderer>();
        quads.quad.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0f);

        var indicator = new GameObject("TileLoadIndicator").AddComponent<TileLoadIndicator>();
        indicator.indicator = Builders.Child(indicator.gameObject, "Indicator").AddComponent<Animation>();
        indicator.indicator.gameObject.AddComponent<UISprite>();
    }
}
