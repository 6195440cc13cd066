// Doing Unity's part for the points around the player on the map: the creature, trainer, ad cube and
// lure prefabs under the Resources folders that the map code loads them from, each with its point
// class, a SphereCollider that taps hit and a MapUnitsRegistrator of its kind. A point's art is its
// "Mesh" child (a creature also has an "Unknown" marker shown while it is out of sense distance). And
// the trainers' fake player data.
using UnityEngine;

public static class PointsBuilders
{
    public static void Register()
    {
        foreach (var name in new[] { "Emberpup", "Dropling", "Sproutle", "Cindermole", "Tidehorn", "Stonewyrm" })
            EngineHost.RegisterPrefab(PrefabDefinitions.PathToPixelMons + "/" + name, () =>
            {
                var mon = Point<PixelMonPoint>(name, MapUnitsType.PIXELMON, "Pokemon");
                mon.unknowContainer = Builders.Child(mon.gameObject, "Unknown");
                return mon.gameObject;
            });
        foreach (var name in new[] { "TrainerRed", "TrainerBlue" })
            EngineHost.RegisterPrefab(PrefabDefinitions.PathToTrainers + "/" + name, () =>
            {
                var trainer = Point<TrainerPoint>(name, MapUnitsType.TRAINER, "Trainer");
                trainer.meshContainer.AddComponent<Animator>();
                return trainer.gameObject;
            });
        EngineHost.RegisterPrefab(PrefabDefinitions.PathToAds + "/AdvertCube",
            () => Point<ADSPoint>("AdvertCube", MapUnitsType.ADS, "Pokemon").gameObject);
        EngineHost.RegisterPrefab(PrefabDefinitions.PathToLures + "/Lure",
            () => Point<LurePoint>("Lure", MapUnitsType.LURE, "Default").gameObject);
        // The trainers' made-up nicknames, one a line.
        EngineHost.RegisterPrefab(PlayerFakeDataController.PathToPrefabInstance, () =>
        {
            var go = new GameObject("PlayerFakeData");
            go.AddComponent<PlayerFakeNickData>().NicksResource = new TextAsset("Rowan\nKestrel\nMarlowe\nJuniper\nThistle");
            go.AddComponent<PlayerFakeDataController>();
            return go;
        });
    }

    static T Point<T>(string name, MapUnitsType type, string layer) where T : MapGamePoint
    {
        var go = new GameObject(name);
        go.layer = LayerMask.NameToLayer(layer);
        var collider = go.AddComponent<SphereCollider>();
        collider.center = new Vector3(0f, 0.5f, 0f);
        go.AddComponent<MapUnitsRegistrator>().UnitType = type;
        var point = go.AddComponent<T>();
        point.meshContainer = Builders.Child(go, "Mesh");
        point.meshContainer.AddComponent<MeshRenderer>();
        return point;
    }
}
