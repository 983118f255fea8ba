// Stand-ins for namespaces that some scripts of src/ only name in a using: the ads SDK and the
// games services plugin. Each holds one empty placeholder type and nothing else.
namespace UnityEngine.Advertisements
{
    public static class Placeholder { }
}

namespace UnityEngine.Advertisements.Android
{
    public static class Placeholder { }
}

namespace GooglePlayGames
{
    public static class Placeholder { }
}
