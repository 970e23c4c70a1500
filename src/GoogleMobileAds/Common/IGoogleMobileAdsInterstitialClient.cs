using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Interface for Unity interstitial client.
	/// </summary>
	internal interface IGoogleMobileAdsInterstitialClient
	{
		/// <summary>
		/// Creates a Unity interstitial ad.
		/// </summary>
		/// <param name="adUnitId">Ad unit identifier.</param>
		void CreateInterstitialAd(string adUnitId);

		/// <summary>
		/// Loads a Unity interstitial ad.
		/// </summary>
		/// <param name="request">Request.</param>
		void LoadAd(AdRequest request);

		/// <summary>
		/// Determines whether this instance Unity interstitial ad is loaded.
		/// </summary>
		/// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
		bool IsLoaded();

		/// <summary>
		/// Shows the Unity interstitial ad.
		/// </summary>
		void ShowInterstitial();

		/// <summary>
		/// Destroys the Unity interstitial ad.
		/// </summary>
		void DestroyInterstitial();
	}
}
