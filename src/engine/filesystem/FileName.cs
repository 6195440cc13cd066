namespace engine.filesystem
{
    /// <summary>
    /// A file on the game server: its path under the server URL, its version (mtime) and where it
    /// is kept under Application.persistentDataPath.
    /// </summary>
    public sealed class FileName
    {
        public FileName(string path, long mtime, string localPath)
        {
            Path = path;
            Mtime = mtime;
            LocalPath = localPath;
        }

        public string Path { get; private set; }

        public long Mtime { get; private set; }

        public string LocalPath { get; private set; }
    }
}
