// Stand-in for the Unity engine: RectTransform. There is no UI layout here: anchors and pivot sit at
// the centre, so the anchored position is the local position.
namespace UnityEngine
{
    public sealed class RectTransform : UnityEngine.Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
    }
}
