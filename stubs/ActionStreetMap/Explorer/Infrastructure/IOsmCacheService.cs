// Stand-in for ActionStreetMap: IOsmCacheService, the cache of downloaded map data.
namespace ActionStreetMap.Explorer.Infrastructure
{
    public interface IOsmCacheService
    {
        void Clear();
    }
}
