// Stand-in for ActionStreetMap: IMaterialPathResolver, which picks the map's materials by time of day.
using ActionStreetMap.Explorer.Themes;

namespace ActionStreetMap.Explorer.Infrastructure
{
    public interface IMaterialPathResolver
    {
        void SetDayTime(DayTime dayTime);
    }
}
