// Stand-in for Unity engine: Sprite, a rectangle of a texture.
namespace UnityEngine
{
    public sealed class Sprite : UnityEngine.Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>Pivot relative to rect: (0, 0) is the bottom left, (1, 1) the top right.</summary>
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot };
        }
    }
}
