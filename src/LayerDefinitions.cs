/// <summary>
/// Tags of scene objects that the code looks up.
/// </summary>
public static class LayerDefinitions
{
    public const string RespawnPointTag = "RespawnPoint";
    public const string SpawnBonusMapTag = "SpawnBonusMap";
    public const string UIWidgetScene = "UIWidgetScene";
}
