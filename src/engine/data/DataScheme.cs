using System.Collections.Generic;

using ProtoBuf;

namespace engine.data
{
    /// <summary>
    /// Index of the static data of one deploy version: one entry per table file.
    /// </summary>
    [ProtoContract]
    public sealed class DataScheme
    {
        [ProtoMember(1)]
        public List<DataSchemeInfo> dataInfo = new List<DataSchemeInfo>();
    }
}
