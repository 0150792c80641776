// Stand-in namespaces of outside SDKs and libraries that the game names in `using` lines and of which it
// calls nothing: the namespaces exist so those lines compile (a namespace shows in an assembly through a type).
namespace UnityEngine.UI { internal static class NamespaceMarker { } }
namespace UnityEngine.SocialPlatforms { internal static class NamespaceMarker { } }
namespace SDK { internal static class NamespaceMarker { } }
namespace GoogleMobileAds.Api { internal static class NamespaceMarker { } }
namespace GameAnalyticsSDK { internal static class NamespaceMarker { } }
namespace UM.GA { internal static class NamespaceMarker { } }
namespace Tidy.Vector { internal static class NamespaceMarker { } }
namespace URnd { internal static class NamespaceMarker { } }
namespace CrossObject { internal static class NamespaceMarker { } }
namespace Social { internal static class NamespaceMarker { } }
