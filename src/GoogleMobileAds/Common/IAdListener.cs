namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Ad callback interface.
	/// </summary>
	internal interface IAdListener
	{
		/// <summary>
		/// Called when an ad is successfully received.
		/// </summary>
		void FireAdLoaded();

		/// <summary>
		/// Called when an ad request failed.
		/// </summary>
		void FireAdFailedToLoad(string message);

		/// <summary>
		/// Called when the ad opens an overlay that covers the screen.
		/// </summary>
		void FireAdOpened();

		/// <summary>
		/// Called before the ad's overlay is destroyed.
		/// </summary>
		void FireAdClosing();

		/// <summary>
		/// Called when the ad's overlay has been destroyed.
		/// </summary>
		void FireAdClosed();

		/// <summary>
		/// Called when the user is about to navigate away from the game.
		/// </summary>
		void FireAdLeftApplication();
	}
}
