// Stand-in for the Unity engine: the UI and social-platform namespaces that scripts name in their using lines
// without calling anything in them.
namespace UnityEngine.UI
{
    static class Namespace { }
}

namespace UnityEngine.SocialPlatforms
{
    static class Namespace { }
}
