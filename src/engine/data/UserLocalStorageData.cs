using System;
using System.Linq;
using System.Reflection;

namespace engine.data
{
    /// <summary>
    /// Base of a user table kept in SQLite: table TableName holds one row per object, keyed by the
    /// object's public int field "id" and holding the object serialized with Serializer.
    /// NewObject gives the next free id; an object is stored by SaveObject.
    /// </summary>
    public abstract class UserLocalStorageData<TValue> : StorageData<int, TValue>, IUserLocalStorageData
    {
        static readonly FieldInfo _idField = typeof(TValue).GetField("id");

        int _lastId;

        public string TableName { get; set; }

        public SQLiteDBConnection SqlConnect { get; set; }

        public IProtobufDataSerializer Serializer { get; set; }

        public override void InitData()
        {
            Clear();
            SqlConnect.CreateTable(TableName);
            foreach (var row in SqlConnect.SelectAll(TableName))
            {
                var obj = Serializer.Deserialize<TValue>(row.Value);
                _idField.SetValue(obj, row.Key);
                Data[row.Key] = obj;
            }
            _lastId = Data.Count > 0 ? Data.Keys.Max() : 0;
        }

        public TValue NewObject()
        {
            var obj = Activator.CreateInstance<TValue>();
            _idField.SetValue(obj, ++_lastId);
            return obj;
        }

        public void SaveObject(TValue obj)
        {
            var id = (int)_idField.GetValue(obj);
            Data[id] = obj;
            SqlConnect.Save(TableName, id, Serializer.Serialize(obj));
        }

        public void RemoveObject(int id)
        {
            Data.Remove(id);
            SqlConnect.Delete(TableName, id);
        }

        public void BeginTransaction()
        {
            SqlConnect.BeginTransaction();
        }

        public void CommitTransaction()
        {
            SqlConnect.CommitTransaction();
        }
    }
}
