using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.data;
using engine.events;
using engine.helpers;
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.filesystem
{
    // Describes a remote file: (url path, mtime/version, local cache path); argument of ResourcesManager.Load<T>(FileName) (found by reflection).
    public class FileName
    {
        public FileName(string path, long mtime, string localPath) { }
    }
}
