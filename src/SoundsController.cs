/// <summary>
/// Game sounds and music. There is no audio device headless, so nothing is heard: the controller
/// follows the user's music and sound switches and keeps whether the map music would be playing.
/// </summary>
public static class SoundsController
{
    private static bool _musicOn = true;
    private static bool _soundOn = true;
    private static bool _mapMusicPlaying;

    public static void Init()
    {
        _mapMusicPlaying = false;
        // Settings changed later (the settings window) are followed too.
        UserController.Subscribe(UserController.EventType.USER_CHANGED, OnUserChanged);
    }

    /// <summary>
    /// Keeps the defaults (both on) while there is no profile yet.
    /// </summary>
    public static void CheckUserSettings()
    {
        UserData user = UserController.Get.CurrentUser;
        if (user == null)
            return;

        _musicOn = user.settings.musicOn;
        _soundOn = user.settings.soundOn;
        if (!_musicOn)
            _mapMusicPlaying = false;
    }

    public static void Play(AudioEvent audioEvent)
    {
    }

    public static void PlayMapMusic()
    {
        _mapMusicPlaying = _musicOn;
    }

    private static void OnUserChanged(UserController.EventData eventData)
    {
        CheckUserSettings();
    }
}
