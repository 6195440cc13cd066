// Stand-in for ActionStreetMap: IPathResolver, which maps the library's resource paths to files.
namespace ActionStreetMap.Infrastructure.IO
{
    public interface IPathResolver
    {
        string Resolve(string path);
    }
}
