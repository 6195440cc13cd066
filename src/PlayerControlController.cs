/*
 * Runs a per-player list of BaseProcess objects that all share one ProcessSharedData. Awake picks
 * the list by player type and calls Init on each process. Start calls Start, LateUpdate calls
 * Update, and OnDestroy calls Destroy and then releases the shared data. The local player gets the
 * block, camera, movement, GPS, animation and compass processes; remote players and bots get empty
 * lists.
 */
using UnityEngine;
using System.Collections.Generic;
using ActionStreetMap.Core;
using engine.helpers;
using engine.input;
using engine.integrations;
using engine.unity;

public class PlayerControlController : MonoBehaviour
{
    public Transform CachedTransform { get; private set; }
    public PlayerComponents playerComponents;
    /// <summary>
    /// Heading used in place of the device compass when running in the editor.
    /// </summary>
    public float compassHeading = 0f;

    /// <summary>
    /// Cleared by CompassInputProcess when the camera is rotated by hand, and copied into the
    /// shared data every frame.
    /// </summary>
    public bool autoRotate = true;

    private ProcessSharedData _sharedData;
    public ProcessSharedData SharedData
    {
        get { return _sharedData; }
    }

    private List<BaseProcess> _currentProcessLogic = new List<BaseProcess>();
    public List<BaseProcess> CurrentProcessLogic
    {
        get { return _currentProcessLogic; }
    }

    /// <summary>
    /// Order matters. MovingOnMapProcess uses camRotation written earlier in the same frame by
    /// CameraInputProcess. PlayerAnimationProcess uses playerDirection from MovingOnMapProcess.
    /// Compass and desktop GPS values reach movement one frame late.
    /// </summary>
    private List<BaseProcess> _MyPlayerProcessLogic = new List<BaseProcess>()
    {
        new BlockInputProcess(),
        new CameraInputProcess(),
        new MovingOnMapProcess(),
        new GPSInputProcess(),
        new PlayerAnimationProcess(),
        new CompassInputProcess(),
    };

    private List<BaseProcess> _EnemyPlayerProcessLogic = new List<BaseProcess>()
    {
    };

    private List<BaseProcess> _BotPlayerProcessLogic = new List<BaseProcess>()
    {
    };


    private void Awake()
    {
        CachedTransform = transform;
        playerComponents = GetComponent<PlayerComponents>();
        // The shared data must exist before the list is chosen, because FillProcessLogic writes
        // typePlayer into it.
        _sharedData = new ProcessSharedData(this);
        FillProcessLogic();
        InitProcessLogic();
    }

    private void Start()
    {
        StartProcessLogic();
    }


    private void LateUpdate()
    {
        UpdateProcessLogic();
    }

    private void OnDestroy()
    {
        DestroyProcessLogic();
    }

    private void FillProcessLogic()
    {
        if (playerComponents.MapUnitsRegistrator.IsPlayer)
        {
            // Outside a Photon room every registered player is local; inside a room, only the
            // player whose view this client owns is local.
            if (PhotonNetwork.room == null || playerComponents.playerPhoton.photonView.isMine)
            {
                _currentProcessLogic = _MyPlayerProcessLogic;
                _sharedData.typePlayer = ProcessSharedData.TypePlayer.My;
            }
            else
            {
                _currentProcessLogic = _EnemyPlayerProcessLogic;
                _sharedData.typePlayer = ProcessSharedData.TypePlayer.Enemy;
            }
        }
        else
        {
            _currentProcessLogic = _BotPlayerProcessLogic;
            _sharedData.typePlayer = ProcessSharedData.TypePlayer.Bot;
        }
    }

    /// <summary>
    /// Each pass loops over a copy, so a change to the active list during a process call doesn't
    /// disturb the loop.
    /// </summary>
    private List<BaseProcess> _currentProcessLogicTemp = new List<BaseProcess>();
    private void InitProcessLogic()
    {
        _currentProcessLogicTemp.Clear();
        _currentProcessLogicTemp.AddRange(_currentProcessLogic);
        for (int i = 0; i < _currentProcessLogicTemp.Count; i++)
        {
            BaseProcess process = _currentProcessLogicTemp[i];
            process.Init(_sharedData);
        }
    }

    private void StartProcessLogic()
    {
        _currentProcessLogicTemp.Clear();
        _currentProcessLogicTemp.AddRange(_currentProcessLogic);
        for (int i = 0; i < _currentProcessLogicTemp.Count; i++)
        {
            BaseProcess process = _currentProcessLogicTemp[i];
            process.Start();
        }
    }

    private void UpdateProcessLogic()
    {
        if (_currentProcessLogic == null)
            return;
        _currentProcessLogicTemp.Clear();
        _currentProcessLogicTemp.AddRange(_currentProcessLogic);
        for (int i = 0; i < _currentProcessLogicTemp.Count; i++)
        {
            BaseProcess process = _currentProcessLogicTemp[i];
            process.Update();
        }
    }

    private void DestroyProcessLogic()
    {
        _currentProcessLogicTemp.Clear();
        if (_currentProcessLogic != null)
        {
            _currentProcessLogicTemp.AddRange(_currentProcessLogic);
        }
        for (int i = 0; i < _currentProcessLogicTemp.Count; i++)
        {
            BaseProcess process = _currentProcessLogicTemp[i];
            process.Destroy();
        }
        SharedData.Release();
    }
}
