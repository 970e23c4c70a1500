using UnityEngine;

/// <summary>
/// Lets the game controller ask for a new interstitial through the admob controller.
/// </summary>
public class call_interstitial_ads : MonoBehaviour
{
	public void call_interstitial ()
	{
		GameObject.Find("admob_controller").GetComponent<GoogleMobileAdsDemoScript>().call_interstitial();
	}
}
