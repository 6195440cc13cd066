// Stand-in for Unity engine UI: RawImage, a UI element that shows a texture (nothing is drawn headless).
namespace UnityEngine.UI
{
    public class RawImage : UnityEngine.MonoBehaviour
    {
    }
}
