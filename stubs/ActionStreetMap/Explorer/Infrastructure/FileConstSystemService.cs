// Stand-in for ActionStreetMap: FileConstSystemService; headless, the map reads no files.
namespace ActionStreetMap.Explorer.Infrastructure
{
    public class FileConstSystemService : IFileConstSystemService
    {
    }
}
