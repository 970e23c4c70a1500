using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Requests an interstitial into GlobalValues.banner_inter when the scene starts, so that the
/// scripts always find one there, and again whenever they ask for a new one.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	void Start ()
	{
		call_interstitial();
	}

	public void call_interstitial ()
	{
		GlobalValues.banner_inter = new InterstitialAd();
		GlobalValues.banner_inter.LoadAd(new AdRequest());
	}
}
