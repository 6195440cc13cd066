// Stand-in for Unity engine UI: Image, a UI element that shows a sprite (nothing is drawn headless).
namespace UnityEngine.UI
{
    public class Image : UnityEngine.MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }
}
