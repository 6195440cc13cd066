/*
 * Lazily created singleton that turns objects into protobuf byte arrays and back through one
 * shared ProtobufSerializer, using in-memory streams.
 */
using System.IO;

using ProtoBuf;

namespace engine.data
{
    public sealed class ProtobufDataSerializer : IProtobufDataSerializer
    {
        static ProtobufDataSerializer _instance;

        ProtobufSerializer _serializer = new ProtobufSerializer();

        private ProtobufDataSerializer()
        {

        }

        public static ProtobufDataSerializer Get
        {
            get { return _instance ?? (_instance = new ProtobufDataSerializer()); }
        }
        
        public T Deserialize<T>(byte[] data)
        {
            using (MemoryStream reader = new MemoryStream(data))
            {
                // Passing null as the existing value together with typeof(T) asks for a new T
                // built from the bytes.
                return (T)_serializer.Deserialize(reader, null, typeof(T));
            }  
        }

        public byte[] Serialize<T>(T data)
        {
            using (MemoryStream sw = new MemoryStream())
            {
                _serializer.Serialize(sw, data);
                // ToArray copies only the bytes written, not the stream's spare buffer.
                return sw.ToArray();
            }
        }
    }
}
