// Stand-in for ActionStreetMap: FailDetectionService; headless, no download fails.
namespace ActionStreetMap.Explorer.Infrastructure
{
    public class FailDetectionService : IFailDetectionService
    {
        public bool CanLoadFromReserveUrl { get { return false; } }
    }
}
