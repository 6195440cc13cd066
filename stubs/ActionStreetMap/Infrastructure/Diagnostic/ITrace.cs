// Stand-in for ActionStreetMap: ITrace, the library's log.
namespace ActionStreetMap.Infrastructure.Diagnostic
{
    public interface ITrace
    {
    }
}
