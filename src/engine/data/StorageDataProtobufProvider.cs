/*
 * Loads the data scheme and the protobuf dictionary of each storage the scheme lists, as a chain
 * of steps handed to OperationsManager. Init resets state and adds LoadScheme, which adds
 * SchemeIsValid, followed by LoadStoragesData, DesererializeStorages and InitStorageDone. Outcomes
 * are reported as StorageController status events: LOADING_DATA at the start, and
 * LOADING_DATA_COMPLETE or LOADING_DATA_ERROR at the end. Deserialized dictionaries stay in
 * _listStorageData, keyed by storage type, and StorageController reads them through the indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using engine.data;
using engine.filesystem;
using engine.helpers;
using engine.operations;
using engine.events;

namespace engine.data
{
    public sealed class StorageDataProtobufProvider
    {
        string _dataFolder;
        string _schemeFileName;
        string _deployVersion;

        ProtobufAssetFile<DataScheme> _dataSchemeInfo;
        DataScheme _dataScheme;

        int _errorCounter;

        Dictionary<Type, engine.filesystem.BaseAssetFile> _listStorageRawData = new Dictionary<Type, engine.filesystem.BaseAssetFile>();
        Dictionary<Type, object> _listStorageData = new Dictionary<Type, object>(); 

        public StorageDataProtobufProvider ()
        {
   
        }

        /// <summary>
        /// Returns null for a type with no loaded data. Setting a value adds or overwrites the
        /// entry.
        /// </summary>
        public object this[Type key]
        {
            get
            {
                object retVal = null;
                _listStorageData.TryGetValue(key, out retVal);
                return retVal;
            }
            set
            {
                if (!_listStorageData.ContainsKey(key))
                    _listStorageData.Add(key, value);
                else
                    _listStorageData[key] = value;
            }
        }

        public void Init(string dataFolder, string schemeFileName, string deployVersion)
        {
            _dataFolder = dataFolder;
            _schemeFileName = schemeFileName;
            _deployVersion = deployVersion;

            _errorCounter = 0;

            // Clearing both maps lets a repeated Init start over without stale or duplicate
            // entries.
            _listStorageRawData.Clear();
            _listStorageData.Clear();
            SetProgress();
            OperationsManager.Get.Add(LoadScheme);
        }

        private void LoadScheme()
        {
            StorageController.Get.Dispatch(StorageController.StatusEvent.LOADING_DATA);

            // With dataFolder "d", deployVersion "x" and scheme "s", the url is "d/x/s" and the
            // local path is "/d/x/s".
            var url = string.Format("{0}/{1}/{2}", _dataFolder, _deployVersion, _schemeFileName);
            var localPath = "/" + url;
            _dataSchemeInfo = ResourcesManager.Get.Load<ProtobufAssetFile<DataScheme>>(url, 1, localPath);

            OperationsManager.Get.Add(SchemeIsValid);
        }

        private void SetProgress()
        {
            LoadingProgressEventArgs.CacheEvent.progress = 50.0f;
            LoadingProgressEventArgs.CacheEvent.message = "StorageDataProtobufProvider";
            DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalDispatch(LoadingProgressEventArgs.CacheEvent);
        }

        private void SchemeIsValid()
        {
            if (_dataSchemeInfo != null && _dataSchemeInfo.IsLoaded)
            {
                _dataScheme = _dataSchemeInfo.Data;
                OperationsManager.Get.Add(LoadStoragesData);
            }
            else
            {
                // The counter starts at 0 and reaches 3 on the third failed check, so the scheme
                // is loaded at most three times before the error event.
                if (++_errorCounter < 3)
                {
                    OperationsManager.Get.Add(LoadScheme);
                }
                else
                {
                    InitStorageError("[StorageDataProtobufProvider::LoadScheme] Error init sceme data storages!");
                }
            }
        }

        private void LoadStoragesData()
        {
            var tDict = typeof(Dictionary<,>);
            var tPAFT = typeof(ProtobufAssetFile<>);
            // Picks the ResourcesManager.Load overload that takes a single FileName, which is made
            // generic below for the asset type built at run time.
            var tRMLoad = typeof(ResourcesManager).GetMethod("Load", new Type[] { typeof(engine.filesystem.FileName) });
            var listStorages = Utility.GetListSubclassByRawGeneric(typeof(StorageData<,>));

            foreach (var storageType in listStorages)
            {
                
                // User-local storages are wired to SQLite by StorageController and load no
                // protobuf data here, so they are skipped along with generic types.
                if (storageType.IsGenericType || storageType.BaseType.GetGenericTypeDefinition() == typeof(UserLocalStorageData<>))
                    continue;

                var genericArguments = storageType.BaseType.GetGenericArguments();
                if (genericArguments.Length != 2)
                    continue;

                // The second generic argument of the base StorageData type names the data file. It
                // must match a scheme entry's type with the full name, or the storage gets no
                // data.
                var storageTypeName = genericArguments[1].ToString();
                var schemeInfoStorageData = _dataScheme.dataInfo.Where((data) => data.type == storageTypeName);
                if (schemeInfoStorageData.Count() == 0)
                    continue;

                // For a base of StorageData<int, Item>, this builds
                // ProtobufAssetFile<Dictionary<int, Item>> as the asset type to load.
                var typeDict = tDict.MakeGenericType(genericArguments);
                var typePAFT = tPAFT.MakeGenericType(new Type[] { typeDict });

                var pathDirectionLoadStorageData = string.Format("{0}/{1}/{2}", _dataFolder, _deployVersion, storageTypeName);
                var localPath = "/" + pathDirectionLoadStorageData;

                // The mtime of the first matching scheme entry goes into the FileName beside the
                // remote and local paths.
                var raw = (BaseAssetFile)tRMLoad.MakeGenericMethod(new Type[] { typePAFT }).Invoke(ResourcesManager.Get, new object[] { new FileName(pathDirectionLoadStorageData, schemeInfoStorageData.First().mtime, localPath) });
                _listStorageRawData.Add(storageType, raw);
            }

            OperationsManager.Get.Add(DesererializeStorages);
        }

        void DesererializeStorages()
        {
            foreach (var key in _listStorageRawData.Keys)
            {
                var valRawData = _listStorageRawData[key];
                // One raw file that is null or not loaded dispatches the error and stops. Entries
                // already deserialized stay, and the raw map is not cleared.
                if ((null == valRawData) || (null != valRawData && !valRawData.IsLoaded))
                {
                    InitStorageError(string.Format("[StorageDataProtobufProvider::DesererializeStorages] Storage load error! Storage = {0}", key.ToString()));
                    return;
                }
                // Data is read by reflection because the asset's generic type is only known at run
                // time.
                var dataProp = valRawData.GetType().GetProperty("Data");
                this[key] = dataProp.GetValue(valRawData, null);
            }

            _listStorageRawData.Clear();

            OperationsManager.Get.Add(InitStorageDone);
        }

        void InitStorageDone()
        {
            StorageController.Get.Dispatch(StorageController.StatusEvent.LOADING_DATA_COMPLETE);
        }

        void InitStorageError(string error)
        {
            StorageController.Get.Dispatch(StorageController.StatusEvent.LOADING_DATA_ERROR);
        }
    }
}
