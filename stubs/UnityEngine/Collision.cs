// Stand-in for Unity engine: Collision, what OnCollisionEnter is sent with (its receiver reads none of it).
namespace UnityEngine
{
    public class Collision
    {
    }
}
