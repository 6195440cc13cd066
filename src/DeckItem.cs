using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Creature card UI (MonoBehaviour): static colours RarityCommon/RarityRare/RarityEpic; SetData(PixelMonData, Action<PixelMonData> onClick, bool).
public class DeckItem : UnityEngine.MonoBehaviour
{
    public static Color RarityCommon { get; set; }
    public static Color RarityEpic { get; set; }
    public static Color RarityRare { get; set; }
    public void SetData(PixelMonData data, Action<PixelMonData> callback, bool flag) { throw new System.NotImplementedException(); }
}
