// Stand-in for ActionStreetMap: IFailDetectionService, which tells when map data must come from the reserve URL.
namespace ActionStreetMap.Explorer.Infrastructure
{
    public interface IFailDetectionService
    {
        bool CanLoadFromReserveUrl { get; }
    }
}
