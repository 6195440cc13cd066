using System;
using UnityEngine;

/// <summary>
/// A creature card: name, icon, element and rarity; a tap on it passes the creature to the
/// callback. The rarity colours are shared with the other creature views.
/// </summary>
public class DeckItem : MonoBehaviour
{
    public static Color RarityCommon
    {
        get { return new Color(1f, 1f, 1f, 1f); }
    }

    public static Color RarityRare
    {
        get { return new Color(0.25f, 0.6f, 1f, 1f); }
    }

    public static Color RarityEpic
    {
        get { return new Color(0.7f, 0.3f, 1f, 1f); }
    }

    public UILabel pixelMonName;
    public UITexture icon;
    public UISprite element;
    public UILabel rarity;
    public GameObject selectedMark;

    private PixelMonData _data;
    private Action<PixelMonData> _callback;

    public void SetData(PixelMonData data, Action<PixelMonData> callback, bool selected)
    {
        _data = data;
        _callback = callback;

        pixelMonName.text = LocalizationManager.GetTranslate(data.title);
        icon.mainTexture = Resources.Load(data.iconName) as Texture;
        element.spriteName = ArtikulController.Get.GetPixelmonElementTypeByID(data.id).ToString();
        rarity.text = LocalizationManager.GetTranslate(string.Format("rarity_type_{0}", data.rarityType));
        selectedMark.SetActive(selected);
    }

    /// <summary>
    /// Sent by NGUI when the card is tapped.
    /// </summary>
    void OnClick()
    {
        if (_callback != null)
            _callback(_data);
    }
}
