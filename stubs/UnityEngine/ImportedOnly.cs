// Stand-in for the plug-ins that src/ imports but never calls: DG.Tweening (DOTween),
// SQLite4Unity3d and WWWSystemNS. A namespace needs a type to exist in an assembly, so each
// holds one internal placeholder and nothing public.
namespace DG.Tweening { internal static class Placeholder { } }
namespace SQLite4Unity3d { internal static class Placeholder { } }
namespace WWWSystemNS { internal static class Placeholder { } }
