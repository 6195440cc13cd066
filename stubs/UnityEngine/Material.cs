// Stand-in for Unity engine: Material, a plain holder of its shader and texture; art is blank, so a
// colour set on it is drawn nowhere and not kept.
namespace UnityEngine
{
    public class Material : UnityEngine.Object
    {
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }

        public void SetColor(string name, Color value) { }
    }
}
