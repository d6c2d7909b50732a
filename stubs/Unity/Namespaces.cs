// Stand-in for Unity namespaces the game only imports (using lines): each holds one small type that
// Unity really has there, since a namespace without a type does not exist in the assembly.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }
}

namespace UnityEngine.Networking
{
    public enum NetworkError { Ok = 0 }
}

namespace UnityEngine.Assertions
{
    public static class Assert { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
}

namespace UnityEngine.SocialPlatforms
{
    public enum TimeScope { Today = 0, Week = 1, AllTime = 2 }
}
