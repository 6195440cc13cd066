// Doing Unity's part for the scenes and the prefabs whose objects the code looks up: each builder
// creates only the objects and components that the code reads, with the field values it reads.
// The project's layers are set here, for every builder.
using UnityEngine;

public static class Builders
{
    public static void Register()
    {
        foreach (var layer in new[] { "Quad", "Pokemon", "Trainer", "Player", "PokemonCatchScene" })
            if (!LayerMask.LayerNames.Contains(layer))
                LayerMask.LayerNames.Add(layer);
        EngineHost.RegisterScene("Init", () =>
        {
            new GameObject("AppStart").AddComponent<AppStart>();
            new GameObject("KeyboardManager").AddComponent<KeyboardManager>();
        });
        SettingsBuilders.Register();
        MapBuilders.Register();
        WindowBuilders.Register();
        BankBuilders.Register();
        RaceBuilders.Register();
        CatchBuilders.Register();
        GoldBarBuilders.Register();
        PointsBuilders.Register();
        FightBuilders.Register();
    }

    /// <summary>A new object under parent, active unless said otherwise.</summary>
    public static GameObject Child(GameObject parent, string name, bool active = true)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.SetActive(active);
        return child;
    }
}
