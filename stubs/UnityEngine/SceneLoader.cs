// Stands in for Unity's scene files, which are not in the repository (placeholder until the scene table lands).
namespace UnityEngine
{
    static class SceneLoader
    {
        internal static void Build(string name)
        {
        }
    }
}
