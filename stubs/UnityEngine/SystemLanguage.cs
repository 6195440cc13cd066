// Stand-in for the Unity engine: SystemLanguage (Unity's values).
namespace UnityEngine
{
    public enum SystemLanguage
    {
        English = 10,
        Russian = 30,
    }
}
