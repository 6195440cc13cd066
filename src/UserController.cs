/*
 * Keeps the one in-memory user record (UserData stored under key 1), loading it or creating it
 * with defaults, then changes exp, money, cups, settings, stats, equipment slots and the saved
 * pixelmon deck, writing the whole record through UserStorageData after each change. Changes are
 * announced through a static dispatcher keyed by EventType, with an optional EventData payload.
 * InitUserData has to run first, because the members that read CurrentUser dereference it
 * directly, and only GetUserLevel checks it for null. Loading and slot activation rebuild
 * CachedSkills from stored skills whose needs are met plus skills granted by active slotted
 * artikuls, then diff against the previous cache to raise add and remove events.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using engine.events;
using engine.helpers;
using engine.system;

public class UserController
{
    

    /// <summary>
    /// USER_MONEY_CHANGED is raised both for currency changes and after every SetUserCups call.
    /// </summary>
    public enum EventType
    {
        USER_EXP_CHANGED ,
        USER_MONEY_CHANGED , 
        USER_CHANGED ,
        SKILLS_UPDATE ,   
        SKILL_ADD ,
        SKILL_REMOVE ,
        USER_LEVEL_CHANGED ,
        USER_SLOT_SET ,
        USER_SLOT_UNSET ,
        USER_SLOT_ACTIVE_CHANGED ,
        USER_PIXELMONS_DECK_CHANGED ,
        USER_LEAGUE_CHANGED ,
    }

    /// <summary>
    /// intValue carries an artikul id for slot events or a SkillId cast to int for SKILL_ADD and
    /// SKILL_REMOVE. boolValue is set only for USER_SLOT_ACTIVE_CHANGED and carries the new active
    /// state.
    /// </summary>
    public sealed class EventData
    {
        public int intValue;
        public bool boolValue;
        
        public EventData( int iValue)
        {
            intValue = iValue;
        }

        public EventData(int iValue, bool bValue)
        {
            intValue = iValue;
            boolValue = bValue;
        }
    }

    /// <summary>
    /// Stays null until InitUser loads the record with key 1.
    /// </summary>
    public UserData CurrentUser;

    // SINGLETONE
    private UserController()
    {
    }

    private static UserController _instance = null;
    /// <summary>
    /// Static and shared by every subscriber, independent of the lazily created instance.
    /// </summary>
    private static readonly BaseEvent<EventData> Dispatcher = new BaseEvent<EventData>();

    public static UserController Get
    {
        // The instance is created on first access and reused afterwards.
        get { return _instance ?? (_instance = new UserController()); }
    }

    /// <summary>
    /// Inside these three methods the type parameter named EventType hides the nested enum, so any
    /// key type is accepted. The controller itself always passes values of its own enum.
    /// </summary>
    public static void Dispatch<EventType>(EventType evnt, UserController.EventData arg = null)
    {
        Dispatcher.Dispatch<EventType>(arg, evnt);
    }

    public static void Subscribe<EventType>(EventType eventType, Action<EventData> action)
    {
        // Registering the same action twice for one event is ignored, so a handler runs only once
        // per dispatch.
        if (Dispatcher.Contains<EventType>(action, eventType))
            return;

        Dispatcher.Subscribe<EventType>(action, eventType);
    }

    public static void Unsubscribe<EventType>(EventType eventType, Action<EventData> action)
    {
        // Unsubscribing an action that was never registered does nothing.
        if (!Dispatcher.Contains<EventType>(action, eventType))
            return;

        Dispatcher.Unsubscribe<EventType>(action, eventType);
    }

    //

    #region INIT

    public bool HasUserData
    {
        get
        {
            // Looks up the same key 1 that InitUser loads.
            UserData user = UserStorageData.Get.GetObjectByKey( 1 );
            return (user != null);
        }
    }

    /// <summary>
    /// nick is used only when the record is first created. An existing user keeps the stored nick.
    /// </summary>
    public void InitUserData( string nick = "" )
    {
        if( !HasUserData )
        {
            FirstInit( nick );
            return;
        }

        InitUser();
    }

    private void FirstInit( string nick )
    {
        // The new record gets zero currencies, exp and cups, level 1, league 1, empty skill, slot
        // and lure collections, and default settings and stats. After saving, InitUser reads it
        // back by key 1.
        UserData user = UserStorageData.Get.NewObject();
        user.user = new User();

        user.user.exp = 0;
        user.user.level = 1;
        user.user.money[ MoneyType.CONFECTION ] = 0;
        user.user.money[ MoneyType.GOLD ] = 0;
        user.user.money[ MoneyType.TOY ] = 0;
        user.user.nick = nick;
        user.user.isPayment = false;
        user.user.timeRegistered = Utility.Time;
        user.user.cups = 0;
        user.user.league = 1;
        user.skillStorage = new Dictionary<SkillId, SkillData>();
        user.slotStorage = new List<UserSlotData>();
        user.activeLureStorage = new List<UserLureData>();
        user.settings.firstInitSpawn = false;
        user.settings.notifInitSpawn = false;
        user.settings.savedPixelmonDeck = new List<int>();
        // AR starts enabled only on devices not reported as low-end.
        user.settings.activeAR = !ISystemInfo.Get.IsLowDevice;
        user.settings.musicOn = true;
        user.settings.soundOn = true;
        user.settings.screenshotCounter = 0;

        user.stats = new UserStatsData();
        user.stats.firstShowGameMap = false;
        user.stats.firstShowTraining = false;
        user.stats.firstDeckShow = false;

        UserStorageData.Get.SaveObject( user );
        InitUser();

        // The bonus is applied after InitUser, so CurrentUser is already loaded when the bonus
        // runs. An id of 0 means there is no start bonus.
        int startBonusId = SettingsController.Get.StartBonus;
        if (startBonusId != 0) BonusController.Get.ProcessBonus(startBonusId).Apply(true);
    }

    private void InitUser()
    {
        // Brings older records up to date: league 0 becomes 1, and missing stats and skill storage
        // are created.
        CurrentUser = UserStorageData.Get.GetObjectByKey( 1 );
        
        if( CurrentUser.user.league == 0 )
        {
            CurrentUser.user.league = 1;
        }
                
        if( CurrentUser.stats == null )
            CurrentUser.stats = new UserStatsData();

        if( CurrentUser.skillStorage == null )
            CurrentUser.skillStorage = new Dictionary<SkillId, SkillData>();
            
        // Runs on every load, so no slot survives a restart. Used weapons also lose their whole
        // stack here.
        ClearSlots();

        // InitCacheSkills runs before CreateUserSkillCache, which clears and refills CachedSkills
        // and CachedSkillsTemp.
        CurrentUser.InitCacheSkills();
        CreateUserSkillCache();
    }

    /// <summary>
    /// Writes the whole record. The stats methods pass false to skip the USER_CHANGED event.
    /// </summary>
    private void Save( bool dispatch = true )
    {
        UserStorageData.Get.SaveObject( CurrentUser );
        if( dispatch) Dispatch(EventType.USER_CHANGED);
    }

    #endregion

    public int GetUserLevel()
    {
        // Returns 1 before the user is loaded.
        return CurrentUser == null ? 1 : CurrentUser.user.level;
    }

    public int GetUserExp()
    {
        return CurrentUser.user.exp;
    }

    /// <summary>
    /// val is a change, not a new total, and the result is floored at 0: exp 5 with val -8 gives 0.
    /// The level check runs before Save so the new level is stored. Events arrive in this order:
    /// USER_LEVEL_CHANGED (if any), USER_CHANGED, USER_EXP_CHANGED.
    /// </summary>
    public void SetUserExp( int val )
    {
        CurrentUser.user.exp += val;
        CurrentUser.user.exp = Mathf.Max( 0, CurrentUser.user.exp );

        if( CheckUserLevel() ) Dispatch( EventType.USER_LEVEL_CHANGED);

        Save();
        Dispatch( EventType.USER_EXP_CHANGED);
    }

    public int GetUserMoney(MoneyType type)
    {
        return CurrentUser.user.money[type];
    }

    /// <summary>
    /// val is a change, floored at 0: gold 10 with val -15 leaves 0.
    /// </summary>
    public void SetUserMoney( MoneyType type, int val )
    {
        CurrentUser.user.money[type] += val;
        CurrentUser.user.money[type] = Mathf.Max( 0, CurrentUser.user.money[type] );

        Save();
        Dispatch( EventType.USER_MONEY_CHANGED);
    }

    public void SetUserCups( int val )
    {
        CurrentUser.user.cups += val;
        // Cups change by val and are clamped to 0..MaxCups. For example, with MaxCups 500, 490
        // plus 30 gives 500.
        CurrentUser.user.cups = Mathf.Clamp( CurrentUser.user.cups, 0, LeagueController.Get.MaxCups );

        Save();

        // The league can move several steps in one call (see CheckUserLeague), but
        // USER_LEAGUE_CHANGED is raised only once.
        if( CheckUserLeague() ) Dispatch( EventType.USER_LEAGUE_CHANGED);
        
        Dispatch( EventType.USER_MONEY_CHANGED);
    }

    public float GetUserHP()
    {
        return LevelsController.Get.GetHPbyLevel( CurrentUser.user.level );
    }

    public void SetActiveAR(bool flag)
    {
        // An unchanged value returns early, so no save and no USER_CHANGED event happen.
        // SetMusicOn and SetSoundOn follow the same rule.
        if (CurrentUser.settings.activeAR == flag)
        {
            return;
        }

        CurrentUser.settings.activeAR = flag;

        Save();
    }


    public void ScreenShotCounterInc()
    {
        // The stored counter is what ScreenShotNum reads, so it keeps its value between sessions.
        CurrentUser.settings.screenshotCounter++;
        Save();
    }

    public int ScreenShotNum
    {
        get { return CurrentUser.settings.screenshotCounter; }
    }

    public void SetFirstInitSpawn()
    {
        CurrentUser.settings.firstInitSpawn = true;

        Save();
    }

    public void SetNotifInitSpawn()
    {
        CurrentUser.settings.notifInitSpawn = false;

        Save();
    }


    public void SetMusicOn(bool flag)
    {
        if (CurrentUser.settings.musicOn == flag)
        {
            return;
        }

        CurrentUser.settings.musicOn = flag;

        Save();
    }

    public void SetSoundOn(bool flag)
    {
        if (CurrentUser.settings.soundOn == flag)
        {
            return;
        }

        CurrentUser.settings.soundOn = flag;

        Save();
    }

 

    #region SKILL

    /// <summary>
    /// Reads CachedSkills, not skillStorage. Only skills whose needs are met, or skills granted by
    /// active slots, are found. The result is null otherwise.
    /// </summary>
    public SkillData GetUserSkill(SkillId skillId)
    {
        SkillData curSkill = null;

        CurrentUser.CachedSkills.TryGetValue(skillId, out curSkill);

        return curSkill;
    }

    /// <summary>
    /// A missing skill gives neutral values (multiplier 1, summand 0), so value * mult + sum stays
    /// unchanged: 10 * 1 + 0 = 10.
    /// </summary>
    public float GetFloatMultModifier(SkillId skillId)
    {
        SkillData curSkill = GetUserSkill(skillId);
        if (curSkill == null)
        {
            return 1f;
        }

        return curSkill.floatValMult;
    }

    public float GetFloatSummModifier(SkillId skillId)
    {
        SkillData curSkill = GetUserSkill(skillId);
        if (curSkill == null)
        {
            return 0f;
        }

        return curSkill.floatValSum;
    }

    public int GetIntMultModifier(SkillId skillId)
    {
        SkillData curSkill = GetUserSkill(skillId);
        if (curSkill == null)
        {
            return 1;
        }

        return curSkill.intValMult;
    }

    public int GetIntSummModifier(SkillId skillId)
    {
        SkillData curSkill = GetUserSkill(skillId);
        if (curSkill == null)
        {
            return 0;
        }

        return curSkill.intValSum;
    }

    #endregion

    #region SLOT



    /// <summary>
    /// Takes a user artikul id. The call is ignored when that item is not owned or its amount is 0.
    /// </summary>
    public void SetUserArtikulInSlot( int userArtikulId, bool isActive = false )
    {
        UserArtikul userArtikul = UserArtikulController.Get.GetUserArtikul( userArtikulId );

        if (userArtikul == null || userArtikul.amount == 0)
        {
            return;
        }

        AddSlot(userArtikul.artikulId ,userArtikul.Id, isActive);
    }

    /// <summary>
    /// Same as SetUserArtikulInSlot, but the item is found by artikul id.
    /// </summary>
    public void SetArtikulInSlot(int artikulId, bool isActive = false)
    {
        UserArtikul userArtikul = UserArtikulController.Get.GetUserArtikulByArtikulId(artikulId);

        if (userArtikul == null || userArtikul.amount == 0)
        {
            return;
        }

        AddSlot(userArtikul.artikulId, userArtikul.Id, isActive);
    }

    public void RemoveArtikulFromSlot( int artikulId )
    {
        // An artikul with amount 0 cannot be unslotted through this method, because of the same
        // early return.
        UserArtikul userArtikul = UserArtikulController.Get.GetUserArtikulByArtikulId( artikulId );

        if (userArtikul == null || userArtikul.amount == 0)
        {
            return;
        }

        RemoveSlot(userArtikul.artikulId,userArtikul.Id);
    }

    /// <summary>
    /// Activates the slot holding artikul id and deactivates every other non-empty slot, whatever
    /// its artikul type. &amp;&amp; binds tighter than ||, so skipped entries are empty slots and
    /// the target slot when it is already active. Example: slots 3 (active) and 5 (inactive) with
    /// id 5 give SetActiveSlot(3,false) and then SetActiveSlot(5,true). Each call rebuilds the
    /// skill cache and saves.
    /// </summary>
    public void SetActiveSlotForWeapon( int id )
    {
        foreach (UserSlotData slotData in CurrentUser.slotStorage)
        {
            if (slotData.artikulid == 0 || slotData.artikulid == id && slotData.isActive)
            {
                continue;
            }

            SetActiveSlot(slotData.artikulid, (id == slotData.artikulid));
        }
    }

    public void SetActiveSlot(int artikulId, bool isActive)
    {
        UserSlotData slotData = GetUserSlotDataByArtikulId(artikulId);

        if (slotData.artikulid == 0)
        {
            return;
        }

        // The skill cache is rebuilt and the record saved even when the state is unchanged. The
        // event is raised only on a real change.
        bool isNeedDispatch = slotData.isActive != isActive;

        slotData.isActive = isActive;
        CreateUserSkillCache();

        if (isNeedDispatch) Dispatch( EventType.USER_SLOT_ACTIVE_CHANGED, new EventData(artikulId, slotData.isActive) );
        Save();
    }

    public UserSlotData GetUserSlotDataByArtikulId(int id)
    {
        // Returns the first slot holding the artikul, or null.
        foreach( UserSlotData data in CurrentUser.slotStorage )
        {
            if( data.artikulid == id )
                return data;
        }

        return null;
    }

    public void GetListUserSlotDataByArtikulType(out List<UserSlotData> slots, ArtikulType artikulType)
    {
        // The out list is always new and holds only slots whose artikul type matches.
        slots = new List<UserSlotData>();
        foreach (UserSlotData data in CurrentUser.slotStorage)
        {
            ArtikulData artikul = ArtikulController.Get.GetArtikul(data.artikulid);
            if (artikul.artikulType == artikulType)
            {
                slots.Add(data);
            }
        }
    }

    private void AddSlot( int artikulId, int userArtikulId, bool isActive = false )
    {
        // Zero ids mean no item, and nothing is added.
        if (artikulId == 0 || userArtikulId == 0)
        {
            return;
        }

        EventData dataEvent = new EventData(artikulId);
        UserSlotData data = new UserSlotData();
        data.artikulid = artikulId;
        data.userArtikulid = userArtikulId;
        CurrentUser.slotStorage.Add( data );
        // SetActiveSlot sets the state on the new slot, rebuilds skills and saves. USER_SLOT_SET
        // is raised only after that.
        SetActiveSlot(artikulId, isActive);

        Dispatch( EventType.USER_SLOT_SET, dataEvent );
    }

    private void RemoveSlot( int artikulId, int userArtikulId )
    {
        if (artikulId == 0 || userArtikulId == 0)
        {
            return;
        }

        EventData dataEvent = new EventData(artikulId);
        // Removes the first slot holding this artikul.
        UserSlotData data = GetUserSlotDataByArtikulId( artikulId );
        CurrentUser.slotStorage.Remove( data );
        
        Dispatch( EventType.USER_SLOT_UNSET, dataEvent );
    }

    public void EquipBonusResult(BonusResult res)
    {
        // Each artikul in the bonus is slotted as active and then marked as used.
        foreach( int key in res.artikuls.Keys)
        {
            ActivateArticulInSlot(key);
        }
    }

    public void ActivateArticulInSlot(int artId)
    {
        SetArtikulInSlot(artId, true);
        // used marks this artikul for ClearSlots: a used weapon loses its whole stack when slots
        // are cleared.
        UserArtikulController.Get.GetUserArtikulByArtikulId( artId ).used = true;
    }

    public void ClearSlots()
    {
        // A null slot list is allowed, because a new empty list is assigned at the end in every
        // case.
        if (CurrentUser.slotStorage != null)
        {
            foreach (UserSlotData slot in CurrentUser.slotStorage)
            {
                UserArtikul userArtikul =
                    UserArtikulController.Get.GetUserArtikulByArtikulId(slot.artikulid);
                if (userArtikul == null) continue;

                ArtikulData artikulData = ArtikulController.Get.GetArtikul(userArtikul.artikulId);
                // Only used weapons are consumed. The amount is passed negated to remove it all: a
                // stack of 3 gets -3.
                if (userArtikul.used && artikulData.artikulType == ArtikulType.WEAPON)
                {
                    UserArtikulController.Get.AddUserArtikulByArtikulId(slot.artikulid,
                        -userArtikul.amount);
                }
            }
        }

        CurrentUser.slotStorage = new List<UserSlotData>();
    }

    #endregion

    #region CHECKERS

    /// <summary>
    /// Compares total exp with expToNextLevel of the current level and moves one level per
    /// recursive call. Example thresholds: level 1 = 100, level 2 = 250. Exp 260 at level 1 rises
    /// to 2 and then to 3 (260 ≥ 250), until a threshold is above exp or a cap level is reached.
    /// Exp 90 at level 2 fails 250, then falls below the level-1 threshold of 100, so the level
    /// drops to 1. Returns true if the level changed at all.
    /// </summary>
    private bool CheckUserLevel()
    {
        LevelData curLevelData = LevelsController.Get.GetLevelDataByLevel( CurrentUser.user.level );
        int levelDelta = CurrentUser.user.exp - curLevelData.expToNextLevel;

        if( levelDelta >= 0 && !curLevelData.isCapLevel)
        {
            CurrentUser.user.level += 1;
            CheckUserLevel();
            return true;
        }
        else if( CurrentUser.user.level > 1 )
        {
            // Holds the data of the level below the current one.
            LevelData nextLevelData = LevelsController.Get.GetLevelDataByLevel( CurrentUser.user.level - 1 );
            levelDelta = CurrentUser.user.exp - nextLevelData.expToNextLevel;

            if( levelDelta < 0 )
            {
                CurrentUser.user.level -= 1;
                CheckUserLevel();
                return true;
            }
        }
        return false;
    }

    private bool CheckUserLeague()
    {
        // Steps the league by one and re-checks until the league number of the stored league
        // equals that of the league the cups fall in. A jump from league 1 to league 3 takes two
        // recursive steps.
        LeagueData cupLeagueData = LeagueController.Get.GetLeague( CurrentUser.user.league );
        
        LeagueData currentLeagueData = LeagueController.Get.GetLeagueByCups( CurrentUser.user.cups );

        if( currentLeagueData.leagueNumber > cupLeagueData.leagueNumber )
        {
            CurrentUser.user.league +=1;
            CheckUserLeague();
            return true;
        }
        else if( currentLeagueData.leagueNumber < cupLeagueData.leagueNumber)
        {
            CurrentUser.user.league -= 1;
            CheckUserLeague();
            return true;
        }
       
        return false;
    }

    #endregion

    #region SKILLS

    /// <summary>
    /// Reuses the same two dictionaries, so anyone holding CachedSkills sees the rebuilt contents.
    /// </summary>
    private void CreateUserSkillCache()
    {
        UserData curUser = CurrentUser;
        
        Dictionary<SkillId, SkillData> cachedSkills = curUser.CachedSkills;
        Dictionary<SkillId, SkillData> tempDictionary = curUser.CachedSkillsTemp;

        // tempDictionary is cleared and filled from the current cache before that cache is
        // cleared. It then serves as the old set for SendEventsChangeSkills.
        tempDictionary.Clear();
        cachedSkills.ToDictionary( tempDictionary );

        cachedSkills.Clear();

        NeedData unusedNeedData = null;
        foreach( var item in curUser.skillStorage)
        {            
            // Stored skills whose needs fail are left out of the cache but stay in skillStorage.
            if( !NeedsController.Get.CheckNeeds( item.Value.needs, out unusedNeedData) )
                continue;

            cachedSkills.Add(item.Key, item.Value);
        }

        // Only active, non-empty slots give skills.
        List<int> slots = new List<int>();
        foreach (UserSlotData slotData in curUser.slotStorage)
        {
            if (slotData.artikulid == 0 || !slotData.isActive)
            {
                continue;
            }

            slots.Add(slotData.artikulid);
        }

        ArtikulController.Get.ApplySkillsForArtikuls(cachedSkills, slots.ToArray());

        SendEventsChangeSkills( cachedSkills, tempDictionary );
    }

    /// <summary>
    /// SKILLS_UPDATE always comes first. A skill present in both sets causes no add or remove
    /// event, even if its values changed. Old {A,B} and new {B,C} give SKILL_ADD C and SKILL_REMOVE
    /// A.
    /// </summary>
    private void SendEventsChangeSkills( Dictionary<SkillId, SkillData> cacheUserSkillsNew, Dictionary<SkillId, SkillData> cacheUserSkillsOld )
    {
        Dispatch( EventType.SKILLS_UPDATE);

        foreach( SkillId key in cacheUserSkillsNew.Keys )
        {
            if( !cacheUserSkillsOld.ContainsKey( key ) )
                Dispatch( EventType.SKILL_ADD, new EventData((int)key ));
        }

        foreach( SkillId key in cacheUserSkillsOld.Keys )
        {
            if( !cacheUserSkillsNew.ContainsKey( key ) )
                Dispatch( EventType.SKILL_REMOVE, new EventData( ( int )key ) );
        }
    }

    #endregion

    #region USER STATS

    /// <summary>
    /// Stat counters are saved without the USER_CHANGED event.
    /// </summary>
    public void AddAdShown()
    {
        CurrentUser.stats.adsShown++;
        Save(false);
    }
 
    public void AddPokemonCaught()
    {
        CurrentUser.stats.pokemonsCaught++;
        Save(false);
    }

    public void AddTryPokemonCaught()
    {
        CurrentUser.stats.tryPokemonsCaught++;
        Save(false);
    }

    public void AddPokemonTrained()
    {
        CurrentUser.stats.pokemonTrained++;
        Save(false);
    }

    public void AddTrainerFight()
    {
        CurrentUser.stats.trainersFight++;
        Save(false);
    }

    public void AddPVPWin()
    {
        CurrentUser.stats.fightsWin++;
        Save( false );
    }

    public void AddMetersWalked(int meters)
    {
        CurrentUser.stats.metersWalked += meters;
        Save(false);
    }

    /// <summary>
    /// These three flags are set once and saved without an event.
    /// </summary>
    public void FirstDeckShow()
    {
        CurrentUser.stats.firstDeckShow = true;
        Save( false );
    }

    public void FirstShowGameMap()
    {
        CurrentUser.stats.firstShowGameMap = true;
        Save(false);
    }

    public void FirstShowTraining()
    {
        CurrentUser.stats.firstShowTraining = true;
        Save(false);
    }

    #endregion

    #region PIXELMON DECK

    public List < PixelMonData > GetSavedPixelmonDeck()
    {
        // Stored artikul ids are mapped to PixelMonData in stored order. A null id list gives an
        // empty list.
        List <PixelMonData> retList = new List< PixelMonData >();
        
        var idList = Get.CurrentUser.settings.savedPixelmonDeck;
        if( idList != null )
        {
            for( int i = 0; i < idList.Count; i++ )
            {
                PixelMonData data = ArtikulController.Get.GetPixelMonDataByArtikulId( idList[ i ] );
                retList.Add( data );
            }
        }

        return retList;
    }

    public void SavePixelmonDeck( List <int> savedPixelmonDeck, bool needDispatch = false )
    {
        // The ids are copied into a fresh list, so later changes to the caller's list do not reach
        // the saved deck.
        Get.CurrentUser.settings.savedPixelmonDeck = new List<int>();
        Get.CurrentUser.settings.savedPixelmonDeck.AddRange( savedPixelmonDeck );
        
        Save();

        // USER_CHANGED is always raised by Save. The deck event is raised only when needDispatch
        // is true.
        if (needDispatch) Dispatch( EventType.USER_PIXELMONS_DECK_CHANGED );
        
    }


    #endregion


}
