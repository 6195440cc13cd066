/*
 * Shows the outcome of a fight from FightResultWindowParams, where a null result means a loss and
 * anything else a win. On a loss it shows the lose container with the cup count and plays the lose
 * sound. On a win it adds reward entries to a grid (cups first, then each artikul with its amount,
 * then each money type) and plays the win sound. The static instance is set after base.OnShow and
 * cleared on hide, and Show is ignored while it is set.
 */
using System;
using engine.unity;
using TMPro;
using UnityEngine;

public class FightResultWindowParams : WindowShowParameters
{
    public BonusResult result;
    public int cups;

    public FightResultWindowParams(BonusResult result_, int cups_)
    {
        result = result_;
        cups = cups_;
    }
}

[GameWindowParams(BaseGameWindowType.FightResultWindow)]
public class FightResultWindow : BaseGameWindow
{
    public UIWidget winContainer;
    public UIWidget losenContainer;
    public UILabel cupsLoseCount;

    /// <summary>
    /// контейнер наград
    /// </summary>
    public UIGrid rewardGrid;
    public RewardContainer rewardContainerTemplate;

    private static FightResultWindow _instance = null;

    public static FightResultWindow Get
    {
        get { return _instance; }
    }

    public static bool IsShowWindow
    {
        get { return _instance != null && _instance.IsShow; }
    }

    public static void Show(FightResultWindowParams showParams)
    {
        if (_instance != null)
        {
            return;
        }

        FightResultWindow window = Load("FightResultWindow") as FightResultWindow;

        window.Params.needFader = true;
        window.Params.allowTouchOutside = false;
        window.Params.queueType = WindowQueue.Type.New;

        window.InternalShow(showParams);
    }

    public override void OnShow()
    {
        // Init runs before base.OnShow, so the reward grid is filled before the window appears.
        Init();
        base.OnShow();
        _instance = this;
    }

    public override void OnHide()
    {
        _instance = null;
        base.OnHide();
    }

    private void Init()
    {
        NGUITools.SetActive(this.rewardContainerTemplate.gameObject, false);

        FightResultWindowParams prms = ShowParams as FightResultWindowParams;
        winContainer.gameObject.SetActive(prms.result != null);
        losenContainer.gameObject.SetActive(prms.result == null);
        // The cup count label is set on both paths; on a win, cups also appear as the first reward
        // entry.
        cupsLoseCount.text = prms.cups.ToString();

        if (prms.result == null)
        {
            SoundsController.Play(AudioEvent.BATTLE_LOSE);
            return;
        }
        RewardContainer container = this.InstanceRewardContainer();
        container.SetCupes(prms.cups);
        SoundsController.Play(AudioEvent.BATTLE_WIN);

        foreach (var reward in prms.result.artikuls)
        {
            ArtikulData data = ArtikulController.Get.GetArtikul(reward.Key);
            container = this.InstanceRewardContainer();
            container.SetArtikul(data, reward.Value);
        }

        foreach (var reward in prms.result.money)
        {
            container = this.InstanceRewardContainer();
            container.SetMoney(reward.Key, reward.Value);
        }
    }

    /// <summary>
    /// Clones the hidden template under the grid, activates the clone and returns its
    /// RewardContainer.
    /// </summary>
    private RewardContainer InstanceRewardContainer()
    {
        GameObject go = NGUITools.AddChild(rewardGrid.gameObject, this.rewardContainerTemplate.gameObject);
        NGUITools.SetActive(go.gameObject, true);
        return go.GetComponent<RewardContainer>();
    }
}
