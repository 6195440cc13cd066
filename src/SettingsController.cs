using ProtoBuf;

/// <summary>
/// Game-balance settings: the row with key 1 of the settings table (SettingsController.json), so
/// Get is null until the static data is loaded. The bonus values (*Bonus, *ForADS,
/// *CatchPokemonByType) are BonusStorageData ids.
/// </summary>
[ProtoContract]
public class SettingsController
{
    public static SettingsController Get
    {
        get { return SettingsStorageData.Get.GetObjectByKey(1); }
    }

    [ProtoMember(1)] public int StartBonus;
    [ProtoMember(2)] public int FirstSpawnMonsBonus;
    [ProtoMember(3)] public int SpawnMonsBonus;
    [ProtoMember(4)] public int SpawnMonsSmallBonus;
    [ProtoMember(5)] public int SpawnMonsTrashBonus;
    [ProtoMember(6)] public int SpawnTrainerBonus;
    [ProtoMember(7)] public int SpawnTrainerSmallBonus;
    [ProtoMember(8)] public int BotPixelMonBonus;
    [ProtoMember(9)] public int FirstCatchPokemonByType;
    [ProtoMember(10)] public int OtherCatchPokemonByType;
    [ProtoMember(11)] public int BankBonusForADS;
    [ProtoMember(12)] public int ShopBonusForADS;
    [ProtoMember(13)] public int LureBonusForADS;
    /// <summary>
    /// Cubes an ad gives from the map, the menu or the catch screen.
    /// </summary>
    [ProtoMember(14)] public int CubesCntForAds;
    /// <summary>
    /// The first trainer fights, up to this many, are won without a fight.
    /// </summary>
    [ProtoMember(15)] public int SurePvpWinCount;
}

public class SettingsStorageData : engine.data.StorageData<int, SettingsController>
{
    public static SettingsStorageData Get { get; } = new SettingsStorageData();
}
