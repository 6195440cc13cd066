// Stand-in for Unity engine: TextAsset, a text file of the project's assets.
namespace UnityEngine
{
    public class TextAsset : UnityEngine.Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; private set; }
    }
}
