/*
 * Hands back a new file object of the requested type at once, already started on loading its
 * bytes. Load derives a path under persistentDataPath and an expected write time from the
 * FileName. It reads the local copy when the times match, and otherwise fetches the bytes from the
 * server address that SrvInfo builds.
 */
using System;
using System.IO;

using engine.network;
using engine.system;
using UnityEngine;

namespace engine.filesystem
{
    /// <summary>
    /// Loads files from the game server. A file already kept under Application.persistentDataPath
    /// with the same mtime is read from there instead.
    /// </summary>
    public sealed class ResourcesManager
    {
        static ResourcesManager _instance;

        private ResourcesManager()
        {
        }

        public static ResourcesManager Get
        {
            get { return _instance ?? (_instance = new ResourcesManager()); }
        }

        public T Load<T>(string url, int version, string localPath) where T : BaseAssetFile, new()
        {
            return Load<T>(new FileName(url, version, localPath));
        }

        public T Load<T>(FileName fileName) where T : BaseAssetFile, new()
        {
            var file = new T();
            // persistentDataPath has no trailing slash, so the FileName's LocalPath needs a
            // leading one.
            file.LocalPath = Application.persistentDataPath + fileName.LocalPath;
            // Mtime is read as Unix seconds and converted to a UTC DateTime, the same kind
            // GetLastWriteTimeUtc returns.
            file.Mtime = DateTimeOffset.FromUnixTimeSeconds(fileName.Mtime).UtcDateTime;
            // The check needs exact equality, so any difference, even below a second, takes the
            // download branch.
            if (File.Exists(file.LocalPath) && File.GetLastWriteTimeUtc(file.LocalPath) == file.Mtime)
                file.Start(File.ReadAllBytesAsync(file.LocalPath));
            else
                file.Start(HttpRequest.Client.GetByteArrayAsync(BaseAppController.Instance.SrvInfo.GetUrl(fileName.Path)));
            return file;
        }
    }
}
