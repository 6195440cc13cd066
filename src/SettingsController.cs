/// <summary>
/// Game-balance settings read from the settings table by name. The bonus values (*Bonus, *ForADS,
/// *CatchPokemonByType) are BonusStorageData ids.
/// </summary>
public class SettingsController
{
    private static SettingsController _instance = null;

    public static SettingsController Get
    {
        get { return _instance ?? (_instance = new SettingsController()); }
    }

    private SettingsController()
    {
    }

    public int StartBonus { get { return Value("StartBonus"); } }
    public int FirstSpawnMonsBonus { get { return Value("FirstSpawnMonsBonus"); } }
    public int SpawnMonsBonus { get { return Value("SpawnMonsBonus"); } }
    public int SpawnMonsSmallBonus { get { return Value("SpawnMonsSmallBonus"); } }
    public int SpawnMonsTrashBonus { get { return Value("SpawnMonsTrashBonus"); } }
    public int SpawnTrainerBonus { get { return Value("SpawnTrainerBonus"); } }
    public int SpawnTrainerSmallBonus { get { return Value("SpawnTrainerSmallBonus"); } }
    public int BotPixelMonBonus { get { return Value("BotPixelMonBonus"); } }
    public int FirstCatchPokemonByType { get { return Value("FirstCatchPokemonByType"); } }
    public int OtherCatchPokemonByType { get { return Value("OtherCatchPokemonByType"); } }
    public int BankBonusForADS { get { return Value("BankBonusForADS"); } }
    public int ShopBonusForADS { get { return Value("ShopBonusForADS"); } }
    public int LureBonusForADS { get { return Value("LureBonusForADS"); } }
    /// <summary>
    /// Cubes an ad gives from the map, the menu or the catch screen.
    /// </summary>
    public int CubesCntForAds { get { return Value("CubesCntForAds"); } }
    /// <summary>
    /// The first trainer fights, up to this many, are won without a fight.
    /// </summary>
    public int SurePvpWinCount { get { return Value("SurePvpWinCount"); } }

    /// <summary>
    /// Zero for a name the table does not hold.
    /// </summary>
    private static int Value(string name)
    {
        var row = SettingsStorageData.Get.GetObjectByKey(name);
        return row == null ? 0 : row.value;
    }
}
