/*
 * Hosts the map runtime inside a Unity scene. Start builds a fresh dependency container, message
 * bus and config, registers the core services and creates the GameRunner. It then relays tile
 * events from the bus onto a static dispatcher that other scripts subscribe to by EventType. The
 * static Get property exposes the live instance. Map loading around a point begins only when
 * SetStartMapPosition or SetFixedStartMapPosition calls RunGame, and both then raise
 * RELATIVE_POINT_INITED. Coordinate conversions and position updates are forwarded to the
 * GameRunner, so they need Start to have run first.
 */
using ActionStreetMap.Core;
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Core.Utilities;
using ActionStreetMap.Explorer;
using ActionStreetMap.Explorer.Infrastructure;
using ActionStreetMap.Explorer.Themes;
using ActionStreetMap.Infrastructure.Config;
using ActionStreetMap.Infrastructure.Diagnostic;
using ActionStreetMap.Infrastructure.Dependencies;
using ActionStreetMap.Infrastructure.IO;
using ActionStreetMap.Infrastructure.Utilities;
using engine.helpers;
using engine.system.threading;
using engine.unity;
using System;
using UnityEngine;
using Component = ActionStreetMap.Infrastructure.Dependencies.Component;
using EventDispatcher = engine.events.BaseEvent<ActionStreetMap.Core.BaseASMEventData>;

/// <summary>
/// ASM主控制器
/// </summary>
public class ASMController : MonoBehaviour
{
    #region 公开参数

    /// <summary>
    /// Start point used only by SetFixedStartMapPosition; interactive mode passes its own
    /// coordinate instead.
    /// </summary>
    public double StartLatitude = 52.52090;

    public double StartLongitude = 13.40793;

    #endregion;

    #region 私有参数

    //运行器
    private GameRunner _gameRunner;
    //依赖容器
    private Container _container = new Container();
    //消息总线
    private ActionStreetMap.Core.MessageBus _messageBus = new ActionStreetMap.Core.MessageBus();
    //负责构建config节点
    private IConfigSection _config;
    //负责显示log
    private DefaultTrace _trace;

    #endregion;

    #region 事件相关

    /// <summary>
    /// Public event keys for the static dispatcher. The five TILE_ values mirror the TileManager
    /// bus events relayed by the callbacks below, while INIT_COMPLETE and RELATIVE_POINT_INITED are
    /// raised by this class itself.
    /// </summary>
    public enum EventType
    {
        INIT_COMPLETE,
        TILE_CREATE,
        TILE_ACTIVATE,
        TILE_DEACTIVATE,
        TILE_DESTROY,
        TILE_LOAD_START,
        RELATIVE_POINT_INITED,
    }

    /// <summary>
    /// Static, so it is shared by every ASMController and outlives OnDestroy. Subscriptions are not
    /// cleared when a controller is destroyed, and scripts can subscribe before any instance
    /// exists.
    /// </summary>
    private static EventDispatcher _dispatcher = new EventDispatcher();

    #endregion;

    #region 公开接口

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. With more than one controller, the last Awake wins,
    /// and destroying any instance nulls it.
    /// </summary>
    public static ASMController Get { get; private set; }

    /// <summary>
    /// 地面片大小(等效于摄像机高度)
    /// </summary>
    public float TileSize { get; private set; }

    /// <summary>
    /// 当fail数据出现,使用云服务器替代
    /// </summary>
    public bool IsReservedUsingUrl { get { return _container.Resolve<IFailDetectionService>().CanLoadFromReserveUrl; } }

    #endregion;

    #region unity callbacks

    private void Awake()
    {
        Get = this;
    }

    void Start()
    {
        // InitComponents must run first because it replaces _messageBus; subscribing earlier would
        // attach the handlers to the discarded bus. INIT_COMPLETE is raised inside this call, so
        // listeners added after Start miss it.
        InitComponents();
        InitSubscribe();
    }
    private void OnDestroy()
    {
        Get = null;
        // Only the bus subscriptions are removed; the static dispatcher keeps its subscribers.
        ReleaseSubscribe();
    }

    #endregion;

    #region EventDispatcher

    /// <summary>
    /// A callback already registered for this event type is ignored, so repeated subscription never
    /// causes duplicate invocation.
    /// </summary>
    public static void Subscribe(EventType eventType, Action<BaseASMEventData> callback)
    {
        if (_dispatcher.Contains(callback, eventType))
        {
            return;
        }
        _dispatcher.Subscribe(callback, eventType);
    }

    /// <summary>
    /// Removing a callback that was never added is a silent no-op.
    /// </summary>
    public static void Unsubscribe(EventType eventType, Action<BaseASMEventData> callback)
    {
        if (!_dispatcher.Contains(callback, eventType))
        {
            return;
        }
        _dispatcher.Unsubscribe(callback, eventType);
    }

    /// <summary>
    /// Private, so outside code can only listen and never raise events. Non-tile events raised here
    /// carry null args.
    /// </summary>
    static void Dispatch(EventType eventType, BaseASMEventData args)
    {
        _dispatcher.Dispatch(args, eventType);
    }


    #endregion

    #region 回收

    /// <summary>
    /// 清理缓存
    /// </summary>
    public void ClearCache()
    {
        // The cache service is resolved on demand; the null check covers a resolve that yields no
        // service.
        var service = _container.Resolve<IOsmCacheService>();
        if (service != null)
        {
            service.Clear();
        }
    }

    #endregion

    #region Fixed position mode

    public void SetFixedStartMapPosition()
    {
        // Listeners get RELATIVE_POINT_INITED, with null args, only after RunGame returns;
        // _gameRunner is not checked, so this needs Start to have run.
        _gameRunner.RunGame(new GeoCoordinate(StartLatitude, StartLongitude));
        Dispatch(EventType.RELATIVE_POINT_INITED, null);
    }

    #endregion

    #region Interactive Mode

    public void SetStartMapPosition(GeoCoordinate coordinate)
    {
        _gameRunner.RunGame(coordinate);
        Dispatch(EventType.RELATIVE_POINT_INITED, null);
    }

    /// <summary>
    /// 获得地图绝对坐标
    /// </summary>
    /// <param name="geoPosition"></param>
    /// <returns></returns>
    public MapPoint GetMapByGeoPosition(GeoCoordinate geoPosition)
    {
        // Converts relative to the runner's RelativeNullPoint. Unlike the position handlers there
        // is no null check, so this needs Start to have run.
        return GeoProjection.ToMapCoordinate(_gameRunner.RelativeNullPoint, geoPosition);
    }

    /// <summary>
    /// 获得geo绝对坐标
    /// </summary>
    /// <param name="x"></param>
    /// <param name="z"></param>
    /// <returns></returns>
    public GeoCoordinate GetGeoPositionByMap(float x, float z)
    {
        // Inverse of GetMapByGeoPosition: x and z are map coordinates measured from the same
        // RelativeNullPoint.
        return GeoProjection.ToGeoCoordinate(_gameRunner.RelativeNullPoint, x, z);
    }


    /// <summary>
    /// Call when CHASED GameObject is changed position
    /// </summary>
    public void OnMapPositionChanged(MapPoint position)
    {
        // Updates arriving before Start has created the runner are dropped, not queued.
        if (_gameRunner == null)
        {
            return;
        }
        _gameRunner.OnMapPositionChanged(position);
    }

    /// <summary>
    /// Call when CHASED GameObject is changed position
    /// </summary>
    public void OnGeoPositionChanged(GeoCoordinate position)
    {
        if (_gameRunner == null)
        {
            return;
        }
        _gameRunner.OnGeoPositionChanged(position);
    }

    #endregion Interactive Mode

    #region Inits

    void InitComponents()
    {
        // TaskController is prepared before registration because ASMThreadingHelper, registered
        // below, hands all background and main-thread work to it.
        MonoSingleton<TaskController>.Get.РаботайБлядь();
        // A fresh container and bus replace the field-initializer instances, so every service and
        // the GameRunner share these.
        _container = new Container();
        _messageBus = new ActionStreetMap.Core.MessageBus();
        _config = ConfigBuilder.GetDefault()
                               .Build();       

        //registering core interfaces as singletons
        _container.Register(Component.For<IFailDetectionService>().Use<FailDetectionService>().Singleton());
        _container.Register(Component.For<IFileConstSystemService>().Use<FileConstSystemService>().Singleton());
        _container.Register(Component.For<ITrace>().Use<DefaultTrace>().Singleton());
        _container.Register(Component.For<IPathResolver>().Use<ASMPathResolver>().Singleton());//设置资源路径
        _container.Register(Component.For<IThreadingHelper>().Use<ASMThreadingHelper>().Singleton());
        _container.Register(Component.For<IMaterialPathResolver>().Use<MaterialPathResolver>().Singleton());
        // The built config is registered as an instance, so anything resolving IConfigSection gets
        // the same object that TileSize is read from.
        _container.RegisterInstance<IConfigSection>(_config);
        // The resolver is a singleton, so the day time set on this instance is seen by every later
        // resolve.
        _container.Resolve<IMaterialPathResolver>().SetDayTime(Utility.GetDayTime());
        //init game
        _gameRunner = new GameRunner(_container, _messageBus);
        //cache frequently used values
        TileSize = _config.GetFloat("tile/size");

        //total init complete
        Dispatch(EventType.INIT_COMPLETE, null);
    }

    void InitSubscribe()
    {
        // Each of the five tile events from the bus is re-raised on the static dispatcher with the
        // same args; ReleaseSubscribe must list the same handler pairs to detach them.
        _messageBus.Subscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_LOAD_START, OnTileLoadStart);
        _messageBus.Subscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_CREATE, OnTileCreate);
        _messageBus.Subscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_ACTIVATE, OnTileActivate);
        _messageBus.Subscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_DEACTIVATE, OnTileDeactivate);
        _messageBus.Subscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_DESTROY, OnTileDestroy);
    }

    void ReleaseSubscribe()
    {
        _messageBus.Unsubscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_LOAD_START, OnTileLoadStart);
        _messageBus.Unsubscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_CREATE, OnTileCreate);
        _messageBus.Unsubscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_ACTIVATE, OnTileActivate);
        _messageBus.Unsubscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_DEACTIVATE, OnTileDeactivate);
        _messageBus.Unsubscribe<ActionStreetMap.Core.Scene.TileManager.EventType>(TileManager.EventType.TILE_DESTROY, OnTileDestroy);
    }
    #region callbacks

    /// <summary>
    /// Forwarders pass args through unchanged, so listeners receive whatever was published on the
    /// bus.
    /// </summary>
    private void OnTileLoadStart(BaseASMEventData args)
    {
        Dispatch(EventType.TILE_LOAD_START, args);
    }
    private void OnTileCreate(BaseASMEventData args)
    {
        Dispatch(EventType.TILE_CREATE, args);
    }

    private void OnTileActivate(BaseASMEventData args)
    {
        Dispatch(EventType.TILE_ACTIVATE, args);
    }

    private void OnTileDeactivate(BaseASMEventData args)
    {
        Dispatch(EventType.TILE_DEACTIVATE, args);
    }

    private void OnTileDestroy(BaseASMEventData args)
    {
        Dispatch(EventType.TILE_DESTROY, args);
    }

    #endregion;


    #endregion
}
