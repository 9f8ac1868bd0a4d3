// Stand-in for the ad service (not the service): no ad is fetched or shown; each request is printed, and a
// rewarded video counts as watched to the end.
using UnityEngine;

public static class AdsNetwork
{
	public static event System.Action IncentiveAdReward;

	public static void ShowNonIncentiveAd(string network) { Debug.Log("Ad: interstitial from " + network); }

	public static void ShowIncentiveAd(string network)
	{
		Debug.Log("Ad: rewarded video from " + network);
		IncentiveAdReward?.Invoke();
	}
}
