using System.Collections.Generic;
using ProtoBuf;

// Creature; id is its artikul id and title its localization key; chances in percent.
[ProtoContract]
public class PixelMonData
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public string title;
    [ProtoMember(3)] public string iconName;
    [ProtoMember(4)] public string prefabName;
    [ProtoMember(5)] public RarityType rarityType;
    [ProtoMember(6)] public int elementTypeDataID;
    [ProtoMember(7)] public float lifeTimeOnMap;
    [ProtoMember(8)] public float runAwayChance;
    [ProtoMember(9)] public float catchChance;
    [ProtoMember(10)] public List<PixelmonLevelData> levels = new List<PixelmonLevelData>();
}
