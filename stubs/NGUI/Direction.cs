// Stand-in for NGUI: AnimationOrTween.Direction, the play direction of ActiveAnimation.
namespace AnimationOrTween
{
    public enum Direction
    {
        Forward = 1,
    }
}
