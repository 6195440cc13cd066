// Stand-in for ActionStreetMap: FailDetectionService; headless, no download fails unless the host says so.
namespace ActionStreetMap.Explorer.Infrastructure
{
    public class FailDetectionService : IFailDetectionService
    {
        public bool CanLoadFromReserveUrl { get; set; }
    }
}
