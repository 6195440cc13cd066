using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.events;
using engine.filesystem;
using engine.helpers;
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.data
{
    // Base of every static data table (found by reflection via typeof(StorageData<,>); generic args [1] is the data type whose full name is the protobuf file name). Holds Dictionary<TKey,TValue> Data; GetObjectByKey, GetValues (list), Search<T>(fieldIndex, value) / SearchUnique (lookup by field index), enumerable as KeyValuePair. Concrete storages expose their own static `Get` (read by reflection).
    public abstract class StorageData<TKey, TValue> : engine.data.IStorageData, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey, TValue>>
    {
        public Dictionary<TKey, TValue> Data { get; set; }
        public virtual void Clear() { throw new System.NotImplementedException(); }
        public virtual void InitData() { throw new System.NotImplementedException(); }
        public virtual void InitData(object data) { throw new System.NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() { throw new System.NotImplementedException(); }
        public List<TValue> GetValues() { throw new System.NotImplementedException(); }
        public List<TValue> Search<T>(int fieldIndex, T value) { throw new System.NotImplementedException(); }
        public TValue GetObjectByKey(TKey key) { throw new System.NotImplementedException(); }
        public TValue SearchUnique<T>(int fieldIndex, T value) { throw new System.NotImplementedException(); }
    }
}
