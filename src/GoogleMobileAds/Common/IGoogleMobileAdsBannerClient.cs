using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Interface for Unity banner view client.
	/// </summary>
	internal interface IGoogleMobileAdsBannerClient
	{
		/// <summary>
		/// Creates a Unity banner view.
		/// </summary>
		/// <param name="adUnitId">Ad unit identifier.</param>
		/// <param name="adSize">Ad size.</param>
		/// <param name="position">Position of the Ad.</param>
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		/// <summary>
		/// Loads a Unity banner ad.
		/// </summary>
		/// <param name="request">Request.</param>
		void LoadAd(AdRequest request);

		/// <summary>
		/// Shows the Unity banner ad.
		/// </summary>
		void ShowBannerView();

		/// <summary>
		/// Hides the Unity banner ad.
		/// </summary>
		void HideBannerView();

		/// <summary>
		/// Destroys the Unity banner ad.
		/// </summary>
		void DestroyBannerView();
	}
}
