// Stand-in for the MoPub ad service: prints which interstitial would show.
public static class MoPubAds {

	public static string _interstitialOnSelectionId = "selection", _interstitialOnGpEndId = "gameplay_end";

	public static void showAd (string adUnitId) => System.Console.WriteLine ("MoPub interstitial: " + adUnitId);
}
