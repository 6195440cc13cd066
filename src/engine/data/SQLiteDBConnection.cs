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
    // Thin SQLite wrapper: Open(fileName) creates/opens the DB under the persistent path, SQLiteDBPath returns the full path, DropTable(name); user storages read/write rows through it.
    public class SQLiteDBConnection
    {
        public SQLiteDBConnection() { }
        public string SQLiteDBPath { get; set; }
        public void DropTable(string tableName) { throw new System.NotImplementedException(); }
        public void Open(string dbFileName) { throw new System.NotImplementedException(); }
    }
}
