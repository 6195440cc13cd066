/*
 * Key-value settings that load on the first read or write from each read/writer in
 * _listReadWriters, return typed values and dispatch each changed key as an event. Subclasses
 * supply FileName, PathToDir and that array. The array must be set before first use, since
 * Array.ForEach rejects null.
 */
using System;
using engine.events;

namespace engine.data
{
    public class BaseSharedSettings : BaseEvent
    {
        protected IReadWriterShredSettings[] _listReadWriters;

        internal helpers.DictionarySerialize _data = new helpers.DictionarySerialize();

        bool _loaded;

        public BaseSharedSettings()
        {
        }

        public virtual string FileName { get { return string.Empty; } set { } }

        public virtual string PathToDir { get { return string.Empty; } set { } }

        public string FullFilePath { get { return System.IO.Path.Combine(PathToDir, FileName); }}

        public T GetValue<T>(string key)
        {
            T defaultValue = default(T);
            return GetValue<T>(key, defaultValue);
        }

        public T GetValue<T>(string key, T defaultValue)
        {
            if (!_loaded)
            {
                Load();
            }
            var value = _data[key];
            // A null stored value yields the default. Otherwise Convert.ChangeType converts it, so
            // a stored long 5 read as int returns 5.
            return null == value ? defaultValue : (T)Convert.ChangeType(value, typeof(T)); 
        }

        public void SetValue<T>(string key, T val, bool save = false)
        {
            if (!_loaded)
            {
                Load();
            }
            _data[key] = val;

            if (save)
            {
                Save();
            }

            Dispatch(key);
        }

        public virtual void Save()
        {
            Array.ForEach(_listReadWriters, (data) => data.Save());
        }

        protected virtual void Load()
        {
            Array.ForEach(_listReadWriters, (data) => data.Load());
            // Marked loaded before InternalInit, so an override can call GetValue or SetValue
            // without re-entering Load.
            _loaded = true;
            InternalInit();
        }

        protected virtual void InternalInit()
        {
            Save();
        }
    }
}
