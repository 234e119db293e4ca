// Stands in for the SocialConnector plug-in (native share sheet), which cannot run here: a share prints
// its text, URL and image.
namespace SocialConnector
{
    public static class SocialConnector
    {
        public static void Share(string text, string url, string textureUrl)
        {
            // Only prints; no share sheet opens.
            UnityEngine.Engine.Print(string.Format("[share] {0} {1} {2}", text, url, textureUrl));
        }
    }
}
