/*
 * Base for a fight mode. It owns the player and bot respawn controllers, the map data and
 * per-player statistics. It picks the concrete mode from the map's mode type and loads the fight
 * scene before starting the fight.
 */
using UnityEngine;
using engine.operations;

public abstract class ProcessBaseModeFight 
{
    #region PROPERTY

    public PlayerRespawnController PlayerRespawnController { get; private set; }
    public BotRespawnController    BotRespawnController    { get; private set; }
    public MapData                 Mapdata                 { get; private set; }
    
    #endregion
    #region VARIABLES

    public StatisticsFight StatisticsFight = new StatisticsFight();

    #endregion
    #region CONSTRUCT

    public ProcessBaseModeFight(MapData mapDtData)
    {
        this.PlayerRespawnController = new PlayerRespawnController();
        this.BotRespawnController    = new BotRespawnController();
        this.Mapdata                 = mapDtData;
    }

    #endregion
    #region METHODS

    /// <summary>
    /// Every mode type, NONE or any other, yields the classic race mode.
    /// </summary>
    public static ProcessBaseModeFight CreateProcessFightMode(MapData mapData)
    {
        switch (mapData.modeType)
        {
            case MapData.ModeType.NONE:
            default:
                return new ProcessClassicRaceModeFight(mapData);
        }
    }

    public virtual void Init()
    {
         LoadFightScene();
    }

    public abstract void Release();
    public abstract void StartFight();
    public abstract void ResumeFight();

    public abstract MapRewardData GetMapRewardData(int photonId);

    private void LoadFightScene()
    {
        // Photon message handling is paused while the scene is replaced, so network messages are
        // not processed before the new scene and the fight are set up. It resumes only after
        // StartFight.
        PhotonNetwork.isMessageQueueRunning = false;
        // The steps run in order: load the scene in Single mode, wait until it has loaded, then
        // start.
        SeveralOperations operation = new SeveralOperations(new ActionOperation(() =>
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(Mapdata.mapData.sceneName, UnityEngine.SceneManagement.LoadSceneMode.Single);
        }),
        new WaitLoadSceneOperation(Mapdata.mapData.sceneName),
        new ActionOperation(() =>
        {
            StartFight();
            PhotonNetwork.isMessageQueueRunning = true;
            LoadingWindow.HideWindow();
        }));

        OperationsManager.Get.Add(operation);
    }
    #endregion
}
