// Stand-in for Unity engine: Renderer; headless it draws nothing and only keeps its material.
namespace UnityEngine
{
    public class Renderer : UnityEngine.Component
    {
        Material _material;

        /// <summary>This renderer's own material, a blank one until set.</summary>
        public Material material
        {
            get
            {
                if (_material == null)
                    _material = new Material();
                return _material;
            }
            set { _material = value; }
        }
    }
}
