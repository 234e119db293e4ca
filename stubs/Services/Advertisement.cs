// Stands in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt here:
// an ad is always ready, and showing one prints it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// Always true here, unlike Unity Ads, where IsReady stays false until an ad has loaded.
        /// </summary>
        public static bool IsReady() { return true; }
        public static void Show() { Engine.Print("[ad] video shown"); }
    }
}
