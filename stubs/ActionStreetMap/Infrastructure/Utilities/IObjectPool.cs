// Stand-in for ActionStreetMap: IObjectPool, the pool of reusable objects handed to visitors.
namespace ActionStreetMap.Infrastructure.Utilities
{
    public interface IObjectPool
    {
    }
}
