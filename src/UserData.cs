using System.Collections.Generic;
using ProtoBuf;

// The user's record: profile, stats, settings, skills, slots and lures; the skill caches are built at run time.
[ProtoContract]
public class UserData
{
    [ProtoMember(1)] public int id;
    [ProtoMember(2)] public User user;
    [ProtoMember(3)] public UserStatsData stats;
    [ProtoMember(4, IsRequired = true)] public UserSettingsData settings = new UserSettingsData();
    [ProtoMember(5)] public Dictionary<SkillId, SkillData> skillStorage;
    [ProtoMember(6)] public List<UserSlotData> slotStorage;
    [ProtoMember(7)] public List<UserLureData> activeLureStorage;
    public Dictionary<SkillId, SkillData> CachedSkills;
    public Dictionary<SkillId, SkillData> CachedSkillsTemp;

    public void InitCacheSkills()
    {
        CachedSkills = new Dictionary<SkillId, SkillData>();
        CachedSkillsTemp = new Dictionary<SkillId, SkillData>();
    }
}
