// Stand-in for Unity engine: MeshRenderer, a Renderer for a mesh (blank art here).
namespace UnityEngine
{
    public class MeshRenderer : UnityEngine.Renderer
    {
    }
}
