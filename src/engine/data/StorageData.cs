using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using ProtoBuf;

namespace engine.data
{
    /// <summary>
    /// Base of every data table: Data maps each key to its row. A static table takes the
    /// Dictionary&lt;TKey, TValue&gt; read from the protobuf file named by TValue's full name
    /// (InitData(object)); a user table derives from UserLocalStorageData and loads its rows from
    /// SQLite. StorageController finds every non-generic subclass by reflection and keeps the
    /// instance that the subclass's public static Get returns, so a table is written as
    /// <code>
    /// public class LevelStorageData : StorageData&lt;int, LevelData&gt;
    /// {
    ///     static LevelStorageData _instance;
    ///     public static LevelStorageData Get { get { return _instance ?? (_instance = new LevelStorageData()); } }
    /// }
    /// </code>
    /// Search and SearchUnique compare the fieldIndex-th public field of TValue, counted from 0 in
    /// ProtoMember tag order (declaration order for fields without a tag).
    /// </summary>
    public abstract class StorageData<TKey, TValue> : IStorageData, IEnumerable<KeyValuePair<TKey, TValue>>
    {
        static FieldInfo[] _fields;

        Dictionary<TKey, TValue> _data = new Dictionary<TKey, TValue>();

        public Dictionary<TKey, TValue> Data { get { return _data; } }

        public virtual void Clear()
        {
            _data.Clear();
        }

        public virtual void InitData()
        {
            InitData(null);
        }

        /// <summary>
        /// Copies the given Dictionary&lt;TKey, TValue&gt;; null leaves the table empty.
        /// </summary>
        public virtual void InitData(object data)
        {
            var table = data as Dictionary<TKey, TValue>;
            _data = table != null ? new Dictionary<TKey, TValue>(table) : new Dictionary<TKey, TValue>();
        }

        public TValue GetObjectByKey(TKey key)
        {
            TValue retVal;
            _data.TryGetValue(key, out retVal);
            return retVal;
        }

        public List<TValue> GetValues()
        {
            return new List<TValue>(_data.Values);
        }

        public List<TValue> Search<T>(int fieldIndex, T value)
        {
            var field = GetField(fieldIndex);
            return _data.Values.Where((row) => Equals(field.GetValue(row), value)).ToList();
        }

        public TValue SearchUnique<T>(int fieldIndex, T value)
        {
            var field = GetField(fieldIndex);
            return _data.Values.FirstOrDefault((row) => Equals(field.GetValue(row), value));
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _data.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        static FieldInfo GetField(int fieldIndex)
        {
            if (_fields == null)
            {
                _fields = typeof(TValue).GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .OrderBy((field) => { var member = field.GetCustomAttribute<ProtoMemberAttribute>(); return member != null ? member.Tag : int.MaxValue; })
                    .ThenBy((field) => field.MetadataToken)
                    .ToArray();
            }
            return _fields[fieldIndex];
        }
    }
}
