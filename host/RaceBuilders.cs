// Doing Unity's part for the race: the race map scene (own-team respawn points and chest spawn
// points), and the prefabs that the race instantiates over Photon (the player's car, the chest, the
// bonus it drops).
using UnityEngine;

public static class RaceBuilders
{
    public static void Register()
    {
        EngineHost.RegisterScene("RaceCity", BuildRaceCity);

        EngineHost.RegisterPrefab("Prefabs/Player/PlayerOnMap", () =>
        {
            var car = EngineHost.Blank("PlayerOnMap");
            car.AddComponent<MapUnitsRegistrator>().UnitType = MapUnitsType.MY_PLAYER;
            car.AddComponent<PlayerComponents>();
            car.AddComponent<PlayerStateController>();
            car.AddComponent<PlayerPhotonController>();
            car.AddComponent<BoxCollider>().size = new Vector3(2f, 1.5f, 4f);
            return car;
        });
        EngineHost.RegisterPrefab("Prefabs/ChestOnMap/Chest", () =>
        {
            var chest = EngineHost.Blank("Chest");
            var model = Builders.Child(chest, "Model");
            chest.AddComponent<ChestConfigurator>().chest = model;
            return chest;
        });
        // Still until the code turns its gravity and pickup trigger on.
        EngineHost.RegisterPrefab("Prefabs/BonusOnMap/NitroBox", () =>
        {
            var bonus = EngineHost.Blank("NitroBox");
            bonus.AddComponent<Rigidbody>().useGravity = false;
            var box = bonus.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.enabled = false;
            bonus.AddComponent<BonusConfigurator>().box = box;
            return bonus;
        });
    }

    /// <summary>Two own-team respawn points at the start line, and the chest points of group "center"
    /// named as the map data names them.</summary>
    static void BuildRaceCity()
    {
        for (int i = 0; i < 2; i++)
        {
            var point = new GameObject("Respawn" + i);
            point.tag = LayerDefinitions.RespawnPointTag;
            point.transform.position = new Vector3(i * 4f, 0f, 0f);
            point.AddComponent<RespawnUnitsConfigurator>().RespawnType = MapRespawnType.MY_COMMAND;
        }
        for (int i = 1; i <= 2; i++)
        {
            var point = new GameObject("ChestPoint" + i);
            point.tag = LayerDefinitions.SpawnBonusMapTag;
            point.transform.position = new Vector3(0f, 0f, 50f * i);
            point.AddComponent<BonusMapPoint>().groupId = "center";
        }
    }
}
