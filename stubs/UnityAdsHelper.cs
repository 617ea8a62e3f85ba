// Stand-in for the ad service's helper. It reaches no ad network: whether ads are supported,
// initialized and ready is state that the host or a test sets.
using System.Collections.Generic;

public static class UnityAdsHelper
{
    public static bool isSupported;
    public static bool isInitialized;
    // The placements that have an ad ready; "" is the default placement.
    public static readonly HashSet<string> readyPlacements = new HashSet<string>();

    // With no ad network, initialization never finishes by itself: isInitialized is set from outside.
    public static void Initialize() { }

    public static bool IsReady(string placementId) => readyPlacements.Contains(placementId ?? "");
}
