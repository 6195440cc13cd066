// Doing Unity's part for the settings window: its title is a localized label and its language
// buttons "ru" and "en" switch the language (its music and sound buttons are wired to the window's
// own handlers, which the host taps).
using UnityEngine;

public static class SettingsBuilders
{
    public static void Register()
    {
        EngineHost.RegisterPrefab("UI/Windows/SettingsWindow", () =>
        {
            var window = EngineHost.Blank("SettingsWindow");
            var title = Builders.Child(window, "title");
            title.AddComponent<UILabel>();
            title.AddComponent<LocalizationLabel>().localizeKey = "window.settings.title";
            foreach (var language in new[] { SystemLanguage.Russian, SystemLanguage.English })
            {
                var button = Builders.Child(window, language == SystemLanguage.Russian ? "ru" : "en");
                button.AddComponent<SwitchLocalizationLanguage>().switchLang = language;
            }
            return window;
        });
    }
}
