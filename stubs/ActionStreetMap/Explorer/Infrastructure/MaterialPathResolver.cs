// Stand-in for ActionStreetMap: MaterialPathResolver; headless, the map has no materials to pick.
using ActionStreetMap.Explorer.Themes;

namespace ActionStreetMap.Explorer.Infrastructure
{
    public class MaterialPathResolver : IMaterialPathResolver
    {
        public void SetDayTime(DayTime dayTime)
        {
        }
    }
}
