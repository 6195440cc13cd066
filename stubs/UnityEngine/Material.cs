// Stand-in for Unity engine: Material, a plain holder of its shader, texture and named colours.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : UnityEngine.Object
    {
        readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>();

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }

        public void SetColor(string name, Color value) { _colors[name] = value; }

        public Color GetColor(string name)
        {
            Color value;
            _colors.TryGetValue(name, out value);
            return value;
        }
    }
}
