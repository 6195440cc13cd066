// Stand-in for ActionStreetMap: IConfigSection, settings read by "section/key" path.
namespace ActionStreetMap.Infrastructure.Config
{
    public interface IConfigSection
    {
        float GetFloat(string path);
    }
}
