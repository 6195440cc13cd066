using ProtoBuf;

namespace engine.data
{
    /// <summary>
    /// One table file: type is the full name of its data class, mtime the file's version.
    /// </summary>
    [ProtoContract]
    public sealed class DataSchemeInfo
    {
        [ProtoMember(1)]
        public string type;

        [ProtoMember(2)]
        public long mtime;
    }
}
