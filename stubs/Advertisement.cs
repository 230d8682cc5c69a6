// Stand-in for the Unity Ads service: shows no ad, prints the one asked for.

namespace UnityEngine.Advertisements {
    public static class Advertisement {
        public static void Show(string placementId) => Console.WriteLine("Ad: " + placementId);
    }
}
