// Stand-in namespaces of outside code that src/ imports but from which it takes no type: TextMeshPro,
// DOTween's inner namespaces, SimpleJSON, OsmProto, SpriteMerger, ActionStreetMap's Unity and
// Reactive parts, Unity's EventSystems, Events and AOT. A namespace from another assembly exists
// only through a type, so each holds one internal marker.
namespace TMPro { internal static class Marker { } }
namespace DG.Tweening.Core { internal static class Marker { } }
namespace DG.Tweening.Plugins.Options { internal static class Marker { } }
namespace SimpleJSON { internal static class Marker { } }
namespace OsmProto { internal static class Marker { } }
namespace AsmodatSpace.SpriteMerger { internal static class Marker { } }
namespace ActionStreetMap.Infrastructure.Reactive { internal static class Marker { } }
namespace ActionStreetMap.Unity.Game { internal static class Marker { } }
namespace UnityEngine.EventSystems { internal static class Marker { } }
namespace UnityEngine.Events { internal static class Marker { } }
namespace AOT { internal static class Marker { } }
