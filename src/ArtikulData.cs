using System.Collections.Generic;
using ProtoBuf;

// Static item. The sub-data of its kind is set (creature, trainer, cube, lure, map bonus), the rest is null.
[ProtoContract]
public class ArtikulData
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public ArtikulType artikulType;
    [ProtoMember(3)] public string imagePath;
    [ProtoMember(4)] public PixelMonData pixelMon;
    [ProtoMember(5)] public TrainerData trainer;
    [ProtoMember(6)] public CubeData cube;
    [ProtoMember(7)] public LureData lure;
    [ProtoMember(8)] public BonusOnMapData bonusOnMap;
    [ProtoMember(9)] public Dictionary<SkillId, SkillData> skills = new Dictionary<SkillId, SkillData>();
}
