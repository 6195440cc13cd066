/// <summary>
/// Resources folders of prefabs.
/// </summary>
public static class PrefabDefinitions
{
    /// <summary>
    /// These values are const, so the compiler copies them into each assembly that uses them, and
    /// changing one means rebuilding those assemblies. None ends with a slash.
    /// </summary>
    public const string PathToPixelMons = "Prefabs/PixelMons";
    public const string PathToTrainers = "Prefabs/Trainers";
    public const string PathToEnemies = "Prefabs/Enemies";
    public const string PathToLures = "Prefabs/Lures";
    public const string PathToFX = "Prefabs/FX";
    public const string PathToAds = "Prefabs/Ads";
    public const string PathToPlayer = "Prefabs/Player";
    public const string PathToBotCars = "Prefabs/BotCars";
    public const string PathToBonusOnMap = "Prefabs/BonusOnMap";
    public const string PathToChestOnMap = "Prefabs/ChestOnMap";
}
