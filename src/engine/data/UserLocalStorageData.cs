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
    // Base of per-user SQLite-backed storages (direct base of each user storage, keyed by int Id): NewObject(), SaveObject(obj), RemoveObject(id), BeginTransaction()/CommitTransaction(); rows serialized with Serializer into table TableName.
    public abstract class UserLocalStorageData<TValue> : engine.data.StorageData<int, TValue>, engine.data.IUserLocalStorageData
    {
        public string TableName { get; set; }
        public SQLiteDBConnection SqlConnect { get; set; }
        public IProtobufDataSerializer Serializer { get; set; }
        public TValue NewObject() { throw new System.NotImplementedException(); }
        public void BeginTransaction() { throw new System.NotImplementedException(); }
        public void CommitTransaction() { throw new System.NotImplementedException(); }
        public void RemoveObject(int id) { throw new System.NotImplementedException(); }
        public void SaveObject(TValue obj) { throw new System.NotImplementedException(); }
    }
}
