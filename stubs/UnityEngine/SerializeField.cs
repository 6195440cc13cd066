// Stand-in for the Unity engine: SerializeField, marks a private field as part of a prefab.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute
    {
    }
}
