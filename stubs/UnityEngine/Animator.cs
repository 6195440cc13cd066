// Stand-in for Unity engine: Animator; art is blank (no rig, no states), so there is no pose to reset.
namespace UnityEngine
{
    public class Animator : UnityEngine.Behaviour
    {
        /// <summary>Resets the pose to the rig's bind pose; a blank rig has none.</summary>
        public void Rebind() { }
    }
}
