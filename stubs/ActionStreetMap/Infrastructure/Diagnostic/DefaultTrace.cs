// Stand-in for ActionStreetMap: DefaultTrace, the default log (nothing here writes to it).
namespace ActionStreetMap.Infrastructure.Diagnostic
{
    public class DefaultTrace : ITrace
    {
    }
}
