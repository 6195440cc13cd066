using engine.data;
using UnityEngine;

/// <summary>
/// The game's settings: a JSON file "settings" + app key under Application.persistentDataPath,
/// mirrored in PlayerPrefs under the same name.
/// </summary>
public sealed class SharedSettings : BaseSharedSettings
{
    #region singleton
    private static SharedSettings _instance = null;

    private SharedSettings()
    {
        _listReadWriters = new IReadWriterShredSettings[] { new JSONReadWriterSharedSettings(this), new PlayerPrefsWriterSharedSettings(this) };
    }

    public static SharedSettings Get
    {
        get { return _instance ?? (_instance = new SharedSettings()); }
    }
    #endregion

    private string _fileName = "settings";

    public override string FileName { get { return _fileName; } }

    public override string PathToDir { get { return Application.persistentDataPath; } }

    /// <summary>
    /// Names the settings after the app key and reads them again from the stores.
    /// </summary>
    public void Init(string appKey)
    {
        _fileName = "settings" + appKey;
        _data = new engine.helpers.DictionarySerialize();
        Load();
    }
}
