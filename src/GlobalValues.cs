using GoogleMobileAds.Api;

/// <summary>
/// Values the scripts share across scenes: the level being played, its pearl and shark counts,
/// and the interstitial ad.
/// </summary>
public static class GlobalValues
{
	public static int current_level = 1;
	public static int points_count;
	public static int points_left;
	public static int asteroids_count;
	public static bool show_admob = true;
	public static InterstitialAd banner_inter;
}
