// Stand-in for Unity engine: Shader; art is blank, so every named shader exists and holds only its name.
namespace UnityEngine
{
    public class Shader : UnityEngine.Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }
}
