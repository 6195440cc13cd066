/*
 * Drives reference-data loading and storage setup through a lazily created singleton. Init
 * subscribes LoadingRefDataComplete to LOADING_DATA_COMPLETE and starts the protobuf provider.
 * When the provider dispatches that status on this controller, the handler unsubscribes and builds
 * or refreshes each concrete storage. It dispatches INIT_DATA and then INIT_DATA_COMPLETE or
 * INIT_DATA_ERROR. Storages are non-generic subclasses of StorageData<,>: user-local ones are
 * wired to the SQLite provider and the rest are filled from protobuf data. Progress is reported
 * from 50 to 90 percent.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using engine.events;
using engine.filesystem;
using engine.helpers;
using engine.operations;

namespace engine.data
{
    public sealed class StorageController : BaseEvent
    {
        static StorageController _instance;

        public StorageDataSQLLiteProvider StorageDataSQLiteProvider = new StorageDataSQLLiteProvider();

        StorageDataProtobufProvider _storageDataProtobufProvider = new StorageDataProtobufProvider();
        Dictionary<Type, IStorageData> _mapStoragesData = new Dictionary<Type, IStorageData>(); 

        private StorageController()
        {
        }

        public static StorageController Get
        {
            get { return _instance ?? (_instance = new StorageController()); }
        }

        public void Init(string dataFolder, string schemeFileName, string deployVersion)
        {
            LoadingRefData(dataFolder, schemeFileName, deployVersion);
        }

        private void LoadingRefData(string dataFolder, string schemeFileName, string deployVersion)
        {
            // The Contains guard stops repeated Init calls from adding the handler twice, for
            // example after a LOADING_DATA_ERROR left it subscribed.
            if (!Contains(LoadingRefDataComplete, StatusEvent.LOADING_DATA_COMPLETE))
                Subscribe(LoadingRefDataComplete, StatusEvent.LOADING_DATA_COMPLETE);

            _storageDataProtobufProvider.Init(dataFolder, schemeFileName, deployVersion);
        }

        private void LoadingRefDataComplete()
        {
            if (Contains(LoadingRefDataComplete, StatusEvent.LOADING_DATA_COMPLETE))
                Unsubscribe(LoadingRefDataComplete, StatusEvent.LOADING_DATA_COMPLETE);

            InitStoragesData();
        }

        public enum StatusEvent
        {
            LOADING_DATA,
            LOADING_DATA_COMPLETE,
            LOADING_DATA_ERROR,
            INIT_DATA,
            INIT_DATA_COMPLETE,
            INIT_DATA_ERROR
        }

        private void InitStoragesData()
        {
            Dispatch(StatusEvent.INIT_DATA);
            var stat = StatusEvent.INIT_DATA_COMPLETE;
            try
            {
                // An empty map means first run, so the database is opened and every storage is
                // created. On later runs the same instances are cleared and refilled.
                if (_mapStoragesData.Count == 0)
                {
                    StorageDataSQLiteProvider.Init();
                    CreateStorages();
                }
                else
                {
                    ReinitStorages();
                }
            }
            catch(Exception)
            {
                // Any exception thrown during setup is reported as INIT_DATA_ERROR instead of
                // propagating.
                stat = StatusEvent.INIT_DATA_ERROR;
            }
            Dispatch(stat);
        }

        private void CreateStorages()
        {
            var listStorages = Utility.GetListSubclassByRawGeneric(typeof(StorageData<,>));
            var maxVal = CountCreateStorage(listStorages);
            var tempVal = 0;
            foreach (var storageType in listStorages)
            {
                // Generic types are skipped here and in CountCreateStorage, so the progress total
                // matches the number of storages created.
                if (storageType.IsGenericType)
                    continue;

                var storageInstance = CreateStorageData(storageType);
                // User-local storages get a table name, connection and serializer before a
                // parameterless InitData. The others receive whatever the protobuf provider holds
                // for their type, which is null if it loaded none.
                if (storageType.BaseType.GetGenericTypeDefinition() == typeof(UserLocalStorageData<>))
                {
                    CreateUserStorageData((IUserLocalStorageData)storageInstance);
                    storageInstance.InitData();
                }
                else
                {
                    var storateData = _storageDataProtobufProvider[storageType];
                    storageInstance.InitData(storateData);
                }
                ++tempVal;
                SetProgressLoading(tempVal, maxVal);
            }
        }

        private int CountCreateStorage(IEnumerable<Type> _list)
        {
            var retVal = 0;
            foreach(var curType in _list)
            {
                if (curType.IsGenericType)
                    continue;
                ++retVal;
            }
            return retVal;
        }

        private void SetProgressLoading(int _curVal, int _maxVal)
        {
            var _startLoadingProgress = 50f;
            var _endLoadingProgress = 90f;
            // With 4 storages, the 2nd gives 50 + 40 * 2 / 4 = 70, and the last always reaches 90.
            // With no storages the loops never call this, so there is no division by zero.
            float progress = _startLoadingProgress + (_endLoadingProgress - _startLoadingProgress) * _curVal / (1.0f * _maxVal);
            LoadingProgressEventArgs.CacheEvent.progress = progress;
            LoadingProgressEventArgs.CacheEvent.message = "Create Storages";
            DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalDispatch(LoadingProgressEventArgs.CacheEvent);
        }
        
        private void ReinitStorages()
        {
            var enumerator = (System.Collections.IDictionaryEnumerator)_mapStoragesData.GetEnumerator();
            var curCounter = 0;
            var maxVal = _mapStoragesData.Count;
            while(enumerator.MoveNext())
            {
                var storageType = (Type)enumerator.Key;
                var storageInstance = (IStorageData)enumerator.Value;

                // Each existing instance is emptied first. It is then refilled from new protobuf
                // data when the provider has some for its type, and otherwise through
                // parameterless InitData.
                storageInstance.Clear();

                var storateData = _storageDataProtobufProvider[storageType];
                if (null != storateData)
                    storageInstance.InitData(storateData);
                else
                    storageInstance.InitData();

                ++curCounter;
                SetProgressLoading(curCounter, maxVal);
            }
        }

        private IStorageData CreateStorageData(Type typeStorage)
        {
            IStorageData retVal = null;
            // A public static Get property is used as the storage's singleton instead of
            // constructing a new instance.
            var prop = typeStorage.GetProperty("Get", BindingFlags.Static | BindingFlags.Public);
            if (null != prop)
                retVal = prop.GetValue(null, null) as IStorageData;
            else
                retVal = Activator.CreateInstance(typeStorage) as IStorageData;
            // Dictionary.Add throws if the type is already mapped. CreateStorages runs only while
            // the map is empty.
            _mapStoragesData.Add(typeStorage, retVal);
            return retVal;
        }

        private void CreateUserStorageData(IUserLocalStorageData storageInstance)
        {
            var storageType = storageInstance.GetType();
            // The table name is the full type name, the same name that
            // StorageDataSQLLiteProvider.ClearDB drops.
            storageInstance.TableName = storageType.ToString();
            storageInstance.SqlConnect = StorageDataSQLiteProvider.Connect;
            storageInstance.Serializer = ProtobufDataSerializer.Get;
        }
    }
}
