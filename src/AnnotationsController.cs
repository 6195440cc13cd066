using UnityEngine;

/// <summary>
/// Tutorial hints: each annotation shows once on this device, as a message window with the
/// translated "ui.annotation.&lt;id&gt;.title" and ".text".
/// </summary>
public class AnnotationsController
{
    public static void Show(int annotationId)
    {
        string key = "annotation_shown_" + annotationId;
        if (PlayerPrefs.HasKey(key))
            return;

        PlayerPrefs.SetString(key, "1");
        PlayerPrefs.Save();

        MessageWindow.Show(new MessageWindowParams(
            LocalizationManager.GetTranslate(string.Format("ui.annotation.{0}.text", annotationId)),
            LocalizationManager.GetTranslate(string.Format("ui.annotation.{0}.title", annotationId))));
    }
}
