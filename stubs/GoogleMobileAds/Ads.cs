// Stands in for the Google Mobile Ads plugin and its ad network, which cannot be had here: each
// request is filled at once, and a shown interstitial is used up until the next request.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	/// <summary>
	/// Named only by the banner client interface.
	/// </summary>
	public class AdSize
	{
	}

	public class InterstitialAd
	{
		private bool loaded;

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			System.Console.WriteLine("interstitial ad shown");
			loaded = false;
		}
	}
}
