// Stand-in for Unity engine: AndroidJavaObject. There is no Android (no JVM) here: every call does
// nothing and returns its type's default value (null for Java objects), as for a missing Java member.
namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        public void Dispose() { }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { return default(ReturnType); }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return default(ReturnType); }
        public ReturnType GetStatic<ReturnType>(string fieldName) { return default(ReturnType); }
        public void CallStatic(string methodName, params object[] args) { }
    }
}
