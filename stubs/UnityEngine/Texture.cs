// Stand-in for Unity engine: Texture, a blank image that has only a size.
namespace UnityEngine
{
    public class Texture : UnityEngine.Object
    {
        public virtual int height { get; set; }
        public virtual int width { get; set; }
    }
}
