using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Root user record (UserStorageData key 1): user, stats, settings, skillStorage, slotStorage, activeLureStorage, CachedSkills/CachedSkillsTemp + InitCacheSkills().
public class UserData
{
    public Dictionary<SkillId, SkillData> CachedSkills;
    public Dictionary<SkillId, SkillData> CachedSkillsTemp;
    public Dictionary<SkillId, SkillData> skillStorage;
    public List<UserLureData> activeLureStorage;
    public List<UserSlotData> slotStorage;
    public User user;
    public UserSettingsData settings;
    public UserStatsData stats;
    public void InitCacheSkills() { throw new System.NotImplementedException(); }
}
