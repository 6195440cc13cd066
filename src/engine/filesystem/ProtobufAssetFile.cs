using engine.data;

namespace engine.filesystem
{
    /// <summary>
    /// An asset file whose bytes are a protobuf T.
    /// </summary>
    public class ProtobufAssetFile<T> : BaseAssetFile
    {
        public T Data { get; private set; }

        protected override void OnLoad(byte[] bytes)
        {
            Data = ProtobufDataSerializer.Get.Deserialize<T>(bytes);
        }
    }
}
