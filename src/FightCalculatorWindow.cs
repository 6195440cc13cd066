/*
 * Simulates fights between two teams of up to three creatures each, taken from six calculator
 * cells, and reports how many fights each team won. GetTeamsQueue builds fresh fight records from
 * each filled cell's creature and typed level, then shuffles both teams into one turn order.
 * StartFight plays turns in that order until one team has no living creature, then adds a win to
 * fightStat. OnOneFight runs this once and OnHundredFight runs it a hundred times, and each shows
 * the totals in a message window; the shared list fields mean GetTeamsQueue must run before every
 * StartFight.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.XPath;
using engine.unity;
using TMPro;
using UnityEngine;
using engine.helpers;
using Random = UnityEngine.Random;


public class FightCalculatorWindowParams : WindowShowParameters
{
    public FightCalculatorWindowParams()
    {
    }
}

/// <summary>
/// Per-fight state of one creature: HP is lowered in place during a fight, and team is 1 or 2.
/// </summary>
public class PixelmonFightData
{
    public PixelMonData pixelMon;

    public int HP;
    public int damage;
    public int team;
    public PixelmonLevelData level;

    public PixelmonFightData()
    {
    }
}

public class FightCalculatorWindow : BaseGameWindow
{
    public CalculatorCell team1cell1;
    public CalculatorCell team1cell2;
    public CalculatorCell team1cell3;

    public CalculatorCell team2cell1;
    public CalculatorCell team2cell2;
    public CalculatorCell team2cell3;

    private static FightCalculatorWindow _instance;

    private int crit_chance = 30;
    private float crit_value = 0.5f;

    /// <summary>
    /// Rebuilt by GetTeamsQueue. StartFight picks targets from the team lists and takes turn order
    /// from totalQueue, and all three share the same record objects, so damage seen in one is seen
    /// in all.
    /// </summary>
    private List<PixelmonFightData> listTeam1 = new List<PixelmonFightData>();
    private List<PixelmonFightData> listTeam2 = new List<PixelmonFightData>();
    private List<PixelmonFightData> totalQueue = new List<PixelmonFightData>();

    private List<string> log = new List<string>();

    /// <summary>
    /// Win counts keyed by team number 1 and 2, zeroed at the start of each run.
    /// </summary>
    private Dictionary<int, int> fightStat = new Dictionary<int, int>();


    public static FightCalculatorWindow Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new FightCalculatorWindow();
            }
            return _instance;
        }
    }

    public static void Show(FightCalculatorWindowParams showParams)
    {
        if (_instance != null)
        {
            return;
        }

        _instance = Load("FightCalculatorWindow") as FightCalculatorWindow;
        _instance.Params.queueType = WindowQueue.Type.New;
        _instance.Params.needFader = true;
        _instance.Params.isModal = true;
        _instance.Params.allowTouchOutside = false;
        _instance.InternalShow(showParams);
    }

    public override void OnShow()
    {
        Init();

        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
        _instance = null;
    }

    protected virtual void Init()
    {
    }

    public void OnOneFight()
    {
        log.Clear();
        GetTeamsQueue();
        // Both keys are reset or created so the counts describe only this run.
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
        StartFight();

        MessageWindow.Show(new MessageWindowParams("TEAM 1 wins:" + fightStat[1] + " TEAM 2 wins:" + fightStat[2],
        "FIGHT RESULT", string.Empty, null, "OK", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE));
    }

    public void OnHundredFight()
    {
        log.Clear();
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
        // Teams are rebuilt before every fight, since the previous fight left HP at or below zero
        // and the turn order needs a new shuffle.
        for (int i = 0; i < 100; i++)
        {
            GetTeamsQueue();
            StartFight();
        }

        MessageWindow.Show(new MessageWindowParams("TEAM 1 wins:" + fightStat[1] + " TEAM 2 wins:" + fightStat[2],
        "FIGHT RESULT", string.Empty, null, "OK", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE));

    }

    /// <summary>
    /// Cells without a creature are skipped, so a team can have zero to three members. Stats come
    /// from the level typed in the cell's input, looked up for that creature id.
    /// </summary>
    private void GetTeamsQueue()
    {
        listTeam1.Clear();
        PixelmonFightData pmFD;
        if (team1cell1.pixelmonData != null)
        {
            pmFD = new PixelmonFightData();
            pmFD.pixelMon = team1cell1.pixelmonData;
            int level = 1;
            int.TryParse(team1cell1.level.value, out level);
            PixelmonLevelData pmLevel = UserPixelmonController.Get.GetPixelmonLevelByLevel(team1cell1.pixelmonData.id, level);
            pmFD.HP = pmLevel.hp;
            pmFD.damage = pmLevel.damage;
            pmFD.team = 1;
            listTeam1.Add(pmFD);
        }
        if (team1cell2.pixelmonData != null)
        {
            pmFD = new PixelmonFightData();
            pmFD.pixelMon = team1cell2.pixelmonData;
            int level = 1;
            int.TryParse(team1cell2.level.value, out level);
            PixelmonLevelData pmLevel = UserPixelmonController.Get.GetPixelmonLevelByLevel(team1cell2.pixelmonData.id, level);
            pmFD.HP = pmLevel.hp;
            pmFD.damage = pmLevel.damage;
            pmFD.team = 1;
            listTeam1.Add(pmFD);
        }
        if (team1cell3.pixelmonData != null)
        {
            pmFD = new PixelmonFightData();
            pmFD.pixelMon = team1cell3.pixelmonData;
            int level = 1;
            int.TryParse(team1cell3.level.value, out level);
            PixelmonLevelData pmLevel = UserPixelmonController.Get.GetPixelmonLevelByLevel(team1cell3.pixelmonData.id, level);
            pmFD.HP = pmLevel.hp;
            pmFD.damage = pmLevel.damage;
            pmFD.team = 1;
            listTeam1.Add(pmFD);
        }

        listTeam2.Clear();
        if (team2cell1.pixelmonData != null)
        {
            pmFD = new PixelmonFightData();
            pmFD.pixelMon = team2cell1.pixelmonData;
            int level = 1;
            int.TryParse(team2cell1.level.value, out level);
            PixelmonLevelData pmLevel = UserPixelmonController.Get.GetPixelmonLevelByLevel(team2cell1.pixelmonData.id, level);
            pmFD.HP = pmLevel.hp;
            pmFD.damage = pmLevel.damage;
            pmFD.team = 2;
            listTeam2.Add(pmFD);
        }
        if (team2cell2.pixelmonData != null)
        {
            pmFD = new PixelmonFightData();
            pmFD.pixelMon = team2cell2.pixelmonData;
            int level = 1;
            int.TryParse(team2cell2.level.value, out level);
            PixelmonLevelData pmLevel = UserPixelmonController.Get.GetPixelmonLevelByLevel(team2cell2.pixelmonData.id, level);
            pmFD.HP = pmLevel.hp;
            pmFD.damage = pmLevel.damage;
            pmFD.team = 2;
            listTeam2.Add(pmFD);
        }
        if (team2cell3.pixelmonData != null)
        {
            pmFD = new PixelmonFightData();
            pmFD.pixelMon = team2cell3.pixelmonData;
            int level = 1;
            int.TryParse(team2cell3.level.value, out level);
            PixelmonLevelData pmLevel = UserPixelmonController.Get.GetPixelmonLevelByLevel(team2cell3.pixelmonData.id, level);
            pmFD.HP = pmLevel.hp;
            pmFD.damage = pmLevel.damage;
            pmFD.team = 2;
            listTeam2.Add(pmFD);
        }

        // Team 1 goes in first, then team 2, before shuffling.
        totalQueue.Clear();
        totalQueue.AddRange(listTeam1);
        totalQueue.AddRange(listTeam2);

        // Fisher–Yates shuffle: Range(int, int) excludes the upper bound, so position i swaps with
        // a random position from i to the end. With 4 entries, i = 0 picks from 0..3, and i = 3
        // can only swap with itself.
        for (int i = 0; i < totalQueue.Count; i++)
        {
            PixelmonFightData temp = totalQueue[i];
            int randomIndex = UnityEngine.Random.Range(i, totalQueue.Count);
            totalQueue[i] = totalQueue[randomIndex];
            totalQueue[randomIndex] = temp;
        }
    }

    /// <summary>
    /// Each pass of the outer loop is a round in which every living creature in totalQueue attacks
    /// once, in shuffled order. Creatures killed earlier in the round are skipped by the HP check.
    /// </summary>
    private void StartFight()
    {
        // turnNumber is counted but never read. A team with no creature at all loses at once.
        int turnNumber = 0;
        while (CheckTeamHP(1) && CheckTeamHP(2))
        {
            for (int i = 0; i < totalQueue.Count; i++)
            {
                PixelmonFightData curPixelMonData = totalQueue[i];
                if (curPixelMonData.HP <= 0)
                {
                    continue;
                }
                // A living target always exists here, because the loop stops as soon as either
                // team has no creature with HP above 0.
                PixelmonFightData opponentPixelMonData = GetOpponentByTeam(curPixelMonData.team);
                ElementTypeData opponentElementData = ArtikulController.Get.GetElementData(opponentPixelMonData.pixelMon.elementTypeDataID);
                ElementTypeData elementData = ArtikulController.Get.GetElementData(curPixelMonData.pixelMon.elementTypeDataID);
                int critChance = 0;
                float critValue = 0f;
                // Only the first entry whose element matches the opponent's applies. With no match
                // the chance stays 0 and no crit can happen.
                var critlist = elementData.critElementList;
                for (int j = 0; j < critlist.Count; j++)
                {
                    if (opponentElementData.elementType == critlist[j].critElemetType)
                    {
                        critChance = critlist[j].critChance;
                        critValue = critlist[j].critValue;
                        break;
                    }
                }
                // Range(0, 100) gives 0..99 and the test is <, so a chance of 30 hits 30 times in
                // 100, and a chance of 0 never. critValue is a percent of base damage: damage 40
                // with critValue 50 adds 20.
                int critDamage = UnityEngine.Random.Range(0, 100) < critChance ? (int)(curPixelMonData.damage * (critValue / 100f)) : 0;
                // HP can go below 0; any value at or below 0 counts as dead.
                opponentPixelMonData.HP -= curPixelMonData.damage + critDamage;
                turnNumber++;
                // Stops the round midway once a team is wiped, so no further attacks land.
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

        // Team 1 wins if it has any living creature. In every other case, including both teams
        // being empty, team 2 gets the win.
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
    /// Picks a random living member of the other team by retrying random indexes. It returns only
    /// if that team has a creature with HP above 0.
    /// </summary>
    private PixelmonFightData GetOpponentByTeam(int team)
    {
        PixelmonFightData opponentPixelMonData = null;
        List<PixelmonFightData> opponenListPmFD = team == 1 ? listTeam2 : listTeam1;
        do
        {
            int randomIndex = Random.Range(0, opponenListPmFD.Count);
            opponentPixelMonData = opponenListPmFD[randomIndex];
        }
        while (opponentPixelMonData.HP <= 0);
        return opponentPixelMonData;
    }

    /// <summary>
    /// True when at least one member has HP above 0; an empty team gives false.
    /// </summary>
    private bool CheckTeamHP(int teamNumm)
    {
        bool result = false;
        List<PixelmonFightData> curTeam = teamNumm == 1 ? listTeam1 : listTeam2;
        for (int i = 0; i < curTeam.Count; i++)
        {
            if (curTeam[i].HP > 0)
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Writes the log lines to a text file whose name includes the current Utility.Time as a whole
    /// number.
    /// </summary>
    private void WriteLog()
    {
        string path = "D:\\\\FightResult\\log_" + (int)Utility.Time + ".txt";

        File.WriteAllLines(path, log.ToArray());
    }
}
