/*
 * Passes streams straight to protobuf-net's shared default model. Deserialize merges into value
 * when it is not null and creates a new instance of type otherwise.
 */
using System;
using System.IO;

using ProtoBuf.Meta;

namespace engine.data
{
    /// <summary>
    /// protobuf-net's runtime model for the game's data contracts.
    /// </summary>
    public sealed class ProtobufSerializer
    {
        /// <summary>
        /// RuntimeTypeModel.Default is process-wide, so every instance shares it.
        /// </summary>
        TypeModel _model = RuntimeTypeModel.Default;

        public ProtobufSerializer()
        {
        }

        public void Serialize(Stream dest, object value)
        {
            _model.Serialize(dest, value);
        }

        public object Deserialize(Stream source, object value, Type type)
        {
            return _model.Deserialize(source, value, type);
        }
    }
}
