/*
 * Owns the SQLite connection for user-local storages, opened once on a database named "data" plus
 * the app key. It can also drop the tables of those storages.
 */
using engine.data;
using engine.helpers;
using engine.events;
using engine.filesystem;
using engine.operations;

namespace engine.data
{
    public sealed class StorageDataSQLLiteProvider
    {
        string _dbFileName = "data";

        public StorageDataSQLLiteProvider()
        {
        }

        public string DBFileName { get { return _dbFileName; } }

        /// <summary>
        /// Reads Connect, so Init must have run first.
        /// </summary>
        public string DBFullFilePath { get { return Connect.SQLiteDBPath; } }

        public SQLiteDBConnection Connect { get; private set; }

        public void Init()
        {
            // For an app key "k1", the file name becomes "datak1".
            _dbFileName += AppController.Get.SrvInfo.AppKey;

            CreateDBConnection();
        }

        public void ClearDB()
        {
            if (null == Connect)
                Init();

            var listStorages = Utility.GetListSubclassByRawGeneric(typeof(StorageData<,>));
            foreach (var storageType in listStorages)
            {
                // Only non-generic subclasses of UserLocalStorageData are dropped, each by its
                // full type name, which matches the table names StorageController assigns.
                if (storageType.IsGenericType || storageType.BaseType.GetGenericTypeDefinition() != typeof(UserLocalStorageData<>))
                    continue;

                var str = storageType.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    Connect.DropTable(str);
                }
            }
        }

        private void CreateDBConnection()
        {
            if (null != Connect)
                return;
            Connect = new SQLiteDBConnection();
            Connect.Open(_dbFileName);
        }
    }
}
