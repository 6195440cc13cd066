// Stand-in for ActionStreetMap: BaseASMEventData, the base of the data that MessageBus events carry.
namespace ActionStreetMap.Core
{
    public class BaseASMEventData
    {
    }
}
