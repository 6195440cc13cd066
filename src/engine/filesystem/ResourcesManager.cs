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
    // Singleton loader/cache of remote files: Load<T>(url, version, localPath) and Load<T>(FileName) (must be a public generic method with exactly one FileName parameter; looked up by reflection) returning an asset file that finishes loading asynchronously.
    public class ResourcesManager
    {
        public static ResourcesManager Get { get; set; }
        public T Load<T>(string url, int version, string localPath) where T : BaseAssetFile { throw new System.NotImplementedException(); }
    }
}
