using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Singleton over static item ('artikul') data: lookups GetArtikul(id), GetArtikuls(type), GetCubeData (the catch 'cube'/ball item), GetLureData, GetPixelMonDataByArtikulId, GetTrainerDataByArtikulId, GetElementData, GetPixelmonElementTypeByID, getBonusOnMapData, GetSkill(artikulId, SkillId) and ApplySkillsForArtikuls(skill cache, active artikul ids) to build the user's skill cache.
public class ArtikulController
{
    public ArtikulData GetArtikul(int artikulId) { throw new System.NotImplementedException(); }
    public BonusOnMapData getBonusOnMapData(int bonusOnMapId) { throw new System.NotImplementedException(); }
    public CubeData GetCubeData() { throw new System.NotImplementedException(); }
    public ElementType GetPixelmonElementTypeByID(int pixelmonId) { throw new System.NotImplementedException(); }
    public ElementTypeData GetElementData(int elementTypeDataId) { throw new System.NotImplementedException(); }
    public List<ArtikulData> GetArtikuls(ArtikulType artikulType) { throw new System.NotImplementedException(); }
    public LureData GetLureData() { throw new System.NotImplementedException(); }
    public PixelMonData GetPixelMonDataByArtikulId(int artikulId) { throw new System.NotImplementedException(); }
    public SkillData GetSkill(int artikulId, SkillId skillId) { throw new System.NotImplementedException(); }
    public static ArtikulController Get { get; set; }
    public TrainerData GetTrainerDataByArtikulId(int artikulId) { throw new System.NotImplementedException(); }
    public void ApplySkillsForArtikuls(Dictionary<SkillId, SkillData> skillCache, int[] artikulIds) { throw new System.NotImplementedException(); }
}
