// Stand-in for Unity engine: Texture2D, a blank 2D image of a given size.
namespace UnityEngine
{
    public sealed class Texture2D : UnityEngine.Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
