using UnityEngine;

/// <summary>
/// Game sounds and music, played through one AudioSource kept across scenes: a sound once while sound
/// is on, the map music looping while music is on. The clips are loaded from Resources by name.
/// </summary>
public static class SoundsController
{
    private const string SoundsFolder = "Sounds/";
    private const string MapMusicPath = "Music/MapMusic";

    private static bool _musicOn = true;
    private static bool _soundOn = true;
    private static AudioSource _source;

    public static void Init()
    {
        GameObject go = new GameObject("SoundsController");
        Object.DontDestroyOnLoad(go);
        _source = go.AddComponent<AudioSource>();
        // Settings changed later (the settings window) are followed too.
        UserController.Subscribe(UserController.EventType.USER_CHANGED, OnUserChanged);
    }

    /// <summary>
    /// Keeps the defaults (both on) while there is no profile yet. Music switched off stops the map
    /// music; switched on, it plays again.
    /// </summary>
    public static void CheckUserSettings()
    {
        UserData user = UserController.Get.CurrentUser;
        if (user == null)
            return;

        _musicOn = user.settings.musicOn;
        _soundOn = user.settings.soundOn;
        if (!_musicOn)
            _source.Stop();
        else if (!_source.isPlaying)
            _source.Play();
    }

    public static void Play(AudioEvent audioEvent)
    {
        if (_soundOn)
            _source.PlayOneShot(Resources.Load<AudioClip>(SoundsFolder + audioEvent));
    }

    public static void PlayMapMusic()
    {
        _source.clip = Resources.Load<AudioClip>(MapMusicPath);
        _source.loop = true;
        if (_musicOn)
            _source.Play();
    }

    private static void OnUserChanged(UserController.EventData eventData)
    {
        CheckUserSettings();
    }
}
