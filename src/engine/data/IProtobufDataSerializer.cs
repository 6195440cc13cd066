/*
 * Contract for turning a value of any type into bytes and back.
 */
namespace engine.data
{
    public interface IProtobufDataSerializer
    {
        byte[] Serialize<T>(T data);
        T Deserialize<T>(byte[] data);
    }
}
