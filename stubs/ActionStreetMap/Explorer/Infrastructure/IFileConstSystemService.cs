// Stand-in for ActionStreetMap: IFileConstSystemService, the library's file system service.
namespace ActionStreetMap.Explorer.Infrastructure
{
    public interface IFileConstSystemService
    {
    }
}
