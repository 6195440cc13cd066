using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the creature icons, loaded once after the static data, so the screens that show them do
/// not load them again.
/// </summary>
public class TextureCacheHolder
{
    private static TextureCacheHolder _instance = null;
    private readonly Dictionary<string, Texture> _textures = new Dictionary<string, Texture>();

    public static TextureCacheHolder Get
    {
        get { return _instance ?? (_instance = new TextureCacheHolder()); }
    }

    private TextureCacheHolder()
    {
    }

    public void Init()
    {
        _textures.Clear();
        foreach (ArtikulData artikul in ArtikulController.Get.GetArtikuls(ArtikulType.PIXELMON))
        {
            PixelMonData data = artikul.pixelMon;
            if (data != null && !_textures.ContainsKey(data.iconName))
                _textures.Add(data.iconName, Resources.Load(data.iconName) as Texture);
        }
    }
}
