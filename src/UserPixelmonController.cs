using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// User creature collection: GetUserPixelMons(), GetCurrentLevelPixelmon(id), GetPixelmonLevelByLevel(id, level), GetSavedPixelmonHP(id).
public class UserPixelmonController
{
    public int GetSavedPixelmonHP(int pixelmonId) { throw new System.NotImplementedException(); }
    public List<PixelMonData> GetUserPixelMons() { throw new System.NotImplementedException(); }
    public PixelmonLevelData GetCurrentLevelPixelmon(int pixelmonId) { throw new System.NotImplementedException(); }
    public PixelmonLevelData GetPixelmonLevelByLevel(int pixelmonId, int level) { throw new System.NotImplementedException(); }
    public static UserPixelmonController Get { get; set; }
}
