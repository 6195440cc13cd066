// Stand-in for Unity engine: AndroidJavaClass, a Java class; no Android here (see AndroidJavaObject).
namespace UnityEngine
{
    public class AndroidJavaClass : UnityEngine.AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
