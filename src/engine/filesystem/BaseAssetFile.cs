using System;
using System.IO;
using System.Threading.Tasks;

namespace engine.filesystem
{
    /// <summary>
    /// A file that ResourcesManager fetches on a task. The bytes are taken over on the main loop
    /// the first time IsLoaded is read (waiting for them if they are still on their way), then
    /// parsed by OnLoad and kept at LocalPath with the file's mtime as its write time.
    /// </summary>
    public class BaseAssetFile
    {
        Task<byte[]> _loading;
        bool _isLoaded;

        public bool IsLoaded
        {
            get
            {
                if (_loading != null)
                    TakeOver();
                return _isLoaded;
            }
        }

        internal string LocalPath { get; set; }

        internal DateTime Mtime { get; set; }

        internal void Start(Task<byte[]> loading)
        {
            _loading = loading;
        }

        protected virtual void OnLoad(byte[] bytes)
        {
        }

        void TakeOver()
        {
            try
            {
                var bytes = _loading.GetAwaiter().GetResult();
                OnLoad(bytes);
                if (!File.Exists(LocalPath) || File.GetLastWriteTimeUtc(LocalPath) != Mtime)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LocalPath));
                    File.WriteAllBytes(LocalPath, bytes);
                    File.SetLastWriteTimeUtc(LocalPath, Mtime);
                }
                _isLoaded = true;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[BaseAssetFile] {0}: {1}", LocalPath, e.Message);
            }
            _loading = null;
        }
    }
}
