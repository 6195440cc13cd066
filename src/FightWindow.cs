/*
 * Runs a three-versus-three pixelmon fight window. On show it builds the player's team from living
 * pixelmons and the enemy team from a trainer or a bot bonus roll, fills the cells and shuffles
 * both teams into one turn queue. Pressing fight plays the animation and decides the outcome at
 * once: a forced win while the user's fight and win counts are below a settings threshold,
 * otherwise a turn simulation that runs until one side has no HP. The outcome updates league cups,
 * win and fight counters and the saved deck. When the animation completes, the window closes and
 * the result window opens with the stored reward and cups.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class FightWindow : engine.unity.BaseGameWindow
{
    /// <summary>
    /// Its enabled and isPlaying state acts as a busy flag: the fight, exit and info handlers
    /// return early while it is enabled and playing.
    /// </summary>
    public Animation fightAnim;
    public ParticleSystem starsParticleSystem;
    /// <summary>
    /// Each side has three cells, indexed 0-2 by GetTeamsQueue; a slot with no pixelmon is
    /// deactivated.
    /// </summary>
    public FightCell[] team1cells;
    public FightCell[] team2cells;

    public UILabel NameEnemyLabel;
    public UILabel EnemyCupsLabel;

    /// <summary>
    /// Player's living fighters, at most three; an empty list blocks the fight, and its ids are
    /// saved as the deck after each fight.
    /// </summary>
    [HideInInspector]
    public List<PixelmonFightData> listTeam1 = new List<PixelmonFightData>();

    public static FightWindow Get
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Reward filled by LeagueController.ProcessWin through its out parameter; only the win branch
    /// assigns it, and OnFightCompleteAnimation passes it to the result window.
    /// </summary>
    private BonusResult result;
    /// <summary>
    /// Cup value returned by ProcessWin or ProcessLose for the last fight, handed to the result
    /// window.
    /// </summary>
    private int _cups;

    private List<PixelmonFightData> listTeam2 = new List<PixelmonFightData>();
    /// <summary>
    /// Both teams together in shuffled order; StartFight walks it repeatedly as the turn order.
    /// </summary>
    private List<PixelmonFightData> totalQueue = new List<PixelmonFightData>();
    /// <summary>
    /// Win tally keyed by team number 1 or 2; OnOneFight resets both keys to 0 before each fight,
    /// and the winner's entry ends at 1.
    /// </summary>
    private Dictionary<int, int> fightStat = new Dictionary<int, int>();
    private static FightWindow _instance = null;

    #region Public API

    /// <summary>
    /// Показ окна
    /// </summary>
    public static void Show(FightWindowParams showParams)
    {
        // Only one fight window at a time; OnHide clears the instance so a later Show can load
        // again.
        if (_instance != null)
        {
            return;
        }

        // The instance is stored right after loading, before InternalShow, so a second Show during
        // opening also returns early.
        _instance = engine.unity.BaseWindow.Load("FightWindow") as FightWindow;
        _instance.Params.queueType = engine.unity.WindowQueue.Type.New;
        _instance.Params.needFader = true;
        _instance.Params.isModal = true;
        // Modal with a fader; touching outside does not close it.
        _instance.Params.allowTouchOutside = false;
        _instance.InternalShow(showParams);
    }

    #endregion

    #region Base Window implementation

    /// <summary>
    /// Обновление состояния интерфейса окна
    /// </summary>
    public override void OnShow()
    {
        Init();
        base.OnShow();
    }

    /// <summary>
    /// Скрытие окна
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        _instance = null;
    }

    #endregion

    protected virtual void Init()
    {
        GetTeamsQueue();
        // The animation stays disabled until a fight starts, which keeps the busy checks in the
        // click handlers false.
        fightAnim.enabled = false;
        starsParticleSystem.gameObject.SetActive(false);
        SetEnemyData();

        // Annotation 3 is shown only while the user's trainer-fight count is still zero.
        if (UserController.Get.CurrentUser.stats.trainersFight == 0)
        {
            AnnotationsController.Show(3);
        }
    }

    public void OnOneFight()
    {
        // Ignores presses while the fight animation runs, so each press settles at most one fight.
        if (fightAnim.enabled && fightAnim.isPlaying)
        {
            return;
        }

        // With no living pixelmon the fight does not start; OK on the message opens a chooser over
        // listTeam1, and the chosen pixelmon is saved as a one-entry deck.
        if (listTeam1.IsEmpty())
        {
            MessageWindow.Show(new MessageWindowParams(
                LocalizationManager.GetTranslate("ui.fight.no_live_pixelmon.info"),
                LocalizationManager.GetTranslate("ui.fight.no_live_pixelmon.title"),
                string.Empty,
                () =>
                {
                    ChoosePixelmonWindow.Show(new ChoosePixelmonWindowParams(listTeam1, p => UserController.Get.SavePixelmonDeck(new List<int> { p.id }, true)));
                }
                , "OK"
                , null
                , "CANCEL"
                , MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE));
            return ;
        }

        // The outcome below is decided within this call; the animation only plays it out, and
        // OnFightCompleteAnimation shows the result later.
        fightAnim.enabled = true;
        fightAnim.Play("FightAnim");
        starsParticleSystem.gameObject.SetActive(true);
        starsParticleSystem.Play();

        fightAnim.Play();

        // Both tallies are reset to zero before every fight, and the keys are created on the first
        // fight.
        if (fightStat.ContainsKey(1))
        {
            fightStat[1] = 0;
        }
        else
        {
            fightStat.Add(1, 0);
        }

        if (fightStat.ContainsKey(2))
        {
            fightStat[2] = 0;
        }
        else
        {
            fightStat.Add(2, 0);
        }

        // Forced win: while both the trainer-fight count and the win count are below
        // SurePvpWinCount, the simulation is skipped and team 1 wins. For example, with a
        // threshold of 3, a user with 2 fights and 0 wins wins without StartFight; at 3 fights the
        // simulation runs.
        if (UserController.Get.CurrentUser.stats.trainersFight < SettingsController.Get.SurePvpWinCount && UserController.Get.CurrentUser.stats.fightsWin < SettingsController.Get.SurePvpWinCount)
        {
            fightStat[1] = 1;
            fightStat[2] = 0;
        }
        else
        {
            StartFight();
        }

        // A non-null Trainer selects the trainer variant of the league win and lose calls.
        var fightParams = ShowParams as FightWindowParams;

        // fightStat[1] is 1 after a win by either path and 0 after a loss.
        if (fightStat[1] > 0)
        {
            // ProcessWin returns the cups and fills result; AddPVPWin raises the win count that
            // the forced-win rule above checks.
            _cups = LeagueController.Get.ProcessWin(fightParams.Trainer != null, out result);
            UserController.Get.AddPVPWin();
        }
        else
        {
            _cups = LeagueController.Get.ProcessLose(fightParams.Trainer != null);
        }

        // The deck is saved as the ids in listTeam1: up to three pixelmons that were alive when
        // the window opened, saved-deck members first.
        List<int> savedTeam = new List<int>();

        for (int i = 0; i < listTeam1.Count; i++)
        {
            savedTeam.Add(listTeam1[i].pixelMon.id);
        }

        UserController.Get.SavePixelmonDeck(savedTeam);

        // Counted after the outcome, so the forced-win check for this fight used the count from
        // before it.
        UserController.Get.AddTrainerFight();

        IntegrationsManager.Get.SendEvent(engine.integrations.IntegrationTrainerFightEvent.Get);
    }

    public void OnFightCompleteAnimation()
    {
        // Hides the window first, then removes the trainer's map point for a trainer fight, then
        // opens the result window with the reward and cups stored by OnOneFight.
        Hide();

        var fightParams = ShowParams as FightWindowParams;
        if (fightParams.Trainer != null)
        {
            fightParams.Trainer.DestroyMapGamePoint();
        }

        FightResultWindow.Show(new FightResultWindowParams(result, _cups));
    }

    public void OnExitClick()
    {
        if (fightAnim.enabled && fightAnim.isPlaying)
        {
            return;
        }

        Hide();
    }

    public void OnInfoClick()
    {
        if (fightAnim.enabled && fightAnim.isPlaying)
        {
            return;
        }

        MessageWindow.Show(new MessageWindowParams(
                    LocalizationManager.GetTranslate("ui.elemen.info"),
                    LocalizationManager.GetTranslate("ui.elemen.title"),
                    "Textures/Element") { });
    }


    private void SetEnemyData()
    {
        var fightParams = ShowParams as FightWindowParams;

        // A nick in the parameters shows that enemy's name and cups; without one, a random name
        // and cup count are generated.
        if (!String.IsNullOrEmpty(fightParams.nick))
        {
            if (NameEnemyLabel != null)
            {
                NameEnemyLabel.text = string.Format(LocalizationManager.GetTranslate("ui.fight_wnd.enemy_title"), fightParams.nick);
            }

            if (EnemyCupsLabel != null)
            {
                EnemyCupsLabel.text = fightParams.cups.ToString();
            }
        }
        else
        {
            StartCoroutine(SetEnemyFakeData());
        }
    }

    private IEnumerator SetEnemyFakeData()
    {
        PlayerFakeDataController.Get.РаботайБлядь();
        // Waits one frame after the controller call before reading the random nick and cups.
        yield return null;

        if (NameEnemyLabel != null)
        {
            NameEnemyLabel.text = string.Format(LocalizationManager.GetTranslate("ui.fight_wnd.enemy_title"), PlayerFakeDataController.Get.GetRandomNickName(12));
        }

        if (EnemyCupsLabel != null)
        {
            EnemyCupsLabel.text = PlayerFakeDataController.Get.GetRandomCups().ToString();
        }
    }

    private void GetTeamsQueue()
    {
        // Team 1 order is saved-deck pixelmons with HP above zero, then other owned pixelmons with
        // HP above zero not already taken. Example: deck [A dead, B] and owned [A, B, C, D] gives
        // B, C, D.
        listTeam1.Clear();

        PixelmonFightData pixelmonData = new PixelmonFightData();

        List<PixelMonData> listPixelMons = new List<PixelMonData>();
        List<PixelMonData> listSaved = new List<PixelMonData>();

        listPixelMons = UserController.Get.GetSavedPixelmonDeck();

        foreach (PixelMonData pixelmon in listPixelMons)
        {
            if (UserPixelmonController.Get.GetSavedPixelmonHP(pixelmon.id) > 0)
            {
                listSaved.Add(pixelmon);
            }
        }

        listPixelMons.Clear();

        listPixelMons = UserPixelmonController.Get.GetUserPixelMons();

        foreach (PixelMonData pixelmon in listPixelMons)
        {
            if (UserPixelmonController.Get.GetSavedPixelmonHP(pixelmon.id) > 0)
            {
                if (!listSaved.Contains(pixelmon))
                {
                    listSaved.Add(pixelmon);
                }
            }
        }

        listPixelMons.Clear();
        listPixelMons.AddRange(listSaved);

        // Fills slots 0-2 and hides slots beyond the list; team 1 takes HP from the saved value
        // and damage from the current level data.
        for (int i = 0; i < 3; i++)
        {
            if (listPixelMons.Count <= i)
            {
                team1cells[i].gameObject.SetActive(false);
            }
            else
            {
                pixelmonData = new PixelmonFightData();
                pixelmonData.pixelMon = listPixelMons[i];
                PixelmonLevelData levelData = UserPixelmonController.Get.GetCurrentLevelPixelmon(pixelmonData.pixelMon.id);
                pixelmonData.HP = UserPixelmonController.Get.GetSavedPixelmonHP(pixelmonData.pixelMon.id);
                pixelmonData.damage = levelData.damage;
                pixelmonData.team = 1;
                team1cells[i].SetData(pixelmonData);
                listTeam1.Add(pixelmonData);
            }
        }

        listTeam2.Clear();
        listPixelMons.Clear();

        var fightParams = ShowParams as FightWindowParams;

        // Bot enemy: the bonus roll yields artikul ids with counts, and each is expanded into that
        // many copies, e.g. {7: 2, 9: 1} gives three entries. A trainer supplies its own list
        // instead.
        if (fightParams.Trainer == null)
        {
            // This local shadows the result field, so the roll does not touch the fight reward.
            BonusResult result = BonusController.Get.ProcessBonus(SettingsController.Get.BotPixelMonBonus);

            foreach (KeyValuePair<int, int> pair in result.artikuls)
            {
                for (int j = 0; j < pair.Value; j++)
                {
                    listPixelMons.Add(ArtikulController.Get.GetPixelMonDataByArtikulId(pair.Key));
                }
            }
        }
        else
        {
            listPixelMons = fightParams.Trainer.TrainerMons;
        }

        // Team 2 takes HP and damage from league level data for each pixelmon rather than from a
        // saved value, and keeps that level data.
        for (int i = 0; i < 3; i++)
        {
            if (listPixelMons.Count <= i)
            {
                team2cells[i].gameObject.SetActive(false);
            }
            else
            {
                pixelmonData = new PixelmonFightData();
                pixelmonData.pixelMon = listPixelMons[i];
                PixelmonLevelData levelData = LeagueController.Get.GetPixelmonLevelData(pixelmonData.pixelMon);
                pixelmonData.HP = levelData.hp;
                pixelmonData.damage = levelData.damage;
                pixelmonData.team = 2;
                pixelmonData.level = levelData;
                team2cells[i].SetData(pixelmonData);
                listTeam2.Add(pixelmonData);
            }
        }

        // Fisher–Yates shuffle: each position i swaps with a random index from i to Count-1,
        // because Unity's int Random.Range excludes its maximum.
        totalQueue.Clear();
        totalQueue.AddRange(listTeam1);
        totalQueue.AddRange(listTeam2);

        for (int i = 0; i < totalQueue.Count; i++)
        {
            PixelmonFightData temp = totalQueue[i];
            int index = UnityEngine.Random.Range(i, totalQueue.Count);
            totalQueue[i] = totalQueue[index];
            totalQueue[index] = temp;
        }
    }

    /// <summary>
    /// Simulates rounds over totalQueue: each living fighter hits a random living member of the
    /// other team, and the fight stops once either team has no HP. The team that still has HP gets
    /// its fightStat entry raised by one.
    /// </summary>
    private void StartFight()
    {
        int counter = 0;

        while (true)
        {
            for (int i = 0; i < totalQueue.Count; i++)
            {
                PixelmonFightData nowFighter = totalQueue[i];

                if (nowFighter.HP <= 0)
                {
                    continue;
                }

                PixelmonFightData Opponent = GetOpponentByTeam(nowFighter.team);

                ElementTypeData opponentElementData = ArtikulController.Get.GetElementData(Opponent.pixelMon.elementTypeDataID);
                ElementTypeData fighterElementData = ArtikulController.Get.GetElementData(nowFighter.pixelMon.elementTypeDataID);

                // Crit stats come from the first entry in the attacker's element crit list whose
                // type equals the defender's element; with no match the chance stays 0, so no
                // crit.
                int critChance = 0;
                float critValue = 0f;

                List<CritElementType> allCritChecks = fighterElementData.critElementList;

                for (int j = 0; j < allCritChecks.Count; j++)
                {
                    if (opponentElementData.elementType == allCritChecks[j].critElemetType)
                    {
                        critChance = allCritChecks[j].critChance;
                        critValue = allCritChecks[j].critValue;
                        break;
                    }
                }
                int critResult = 0;
                // chance is 0..99, so critChance works as a percentage: 30 crits on 30 of the 100
                // values.
                int chance = UnityEngine.Random.Range(0, 100);

                if (chance < critChance)
                {
                    // critValue is a percent of base damage, truncated to int: damage 10 with
                    // critValue 50 adds 5, for a 15-point hit.
                    critResult = (int)(nowFighter.damage * (critValue / 100));
                }

                Opponent.HP -= nowFighter.damage + critResult;

                counter++;

                // Checked after every hit so a fight can end mid-round; the outer check below
                // leaves the while loop.
                if (!CheckTeamHP(1) || !CheckTeamHP(2))
                {
                    break;
                }
            }
            if (!CheckTeamHP(1) || !CheckTeamHP(2))
            {
                break;
            }
        }

        if (CheckTeamHP(1))
        {
            fightStat[1]++;
        }
        else
        {
            fightStat[2]++;
        }
    }

    /// <summary>
    /// Draws random indexes from the other team until it finds a member with HP above zero, so it
    /// needs that team to have at least one such member.
    /// </summary>
    private PixelmonFightData GetOpponentByTeam(int team)
    {
        PixelmonFightData Opponent = null;
        List<PixelmonFightData> lst = team == 1 ? listTeam2 : listTeam1;

        do
        {
            int index = UnityEngine.Random.Range(0, lst.Count);
            Opponent = lst[index];
        }
        while (Opponent.HP <= 0);

        return Opponent;
    }

    /// <summary>
    /// True when at least one member has HP above zero; an empty team counts as defeated.
    /// </summary>
    private bool CheckTeamHP(int teamNumm)
    {
        bool isAlive = false;
        List<PixelmonFightData> lst = teamNumm == 1 ? listTeam1 : listTeam2;

        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].HP > 0)
            {
                isAlive = true;
            }
        }

        return isAlive;
    }


}
