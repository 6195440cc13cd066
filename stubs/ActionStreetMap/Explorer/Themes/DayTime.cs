// Stand-in for ActionStreetMap: DayTime, the theme's time of day.
namespace ActionStreetMap.Explorer.Themes
{
    public enum DayTime
    {
        UNDEFINED,
        Day,
        Night,
    }
}
