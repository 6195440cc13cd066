// Stand-in for ActionStreetMap: IThreadingHelper, which runs the library's work on background or main thread.
namespace ActionStreetMap.Infrastructure.Utilities
{
    public interface IThreadingHelper
    {
    }
}
