// Doing Unity's part for the scenes and the prefabs whose objects the code looks up: each builder
// creates only the objects and components that the code reads, with the field values it reads.
using UnityEngine;

public static class Builders
{
    public static void Register()
    {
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
}
