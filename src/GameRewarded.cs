/*
 * Adds 2500 to the stored cash whenever the ad network raises its reward event, and listens for
 * that event only while this component is enabled.
 */
using UnityEngine;

public class GameRewarded : MonoBehaviour {


	void OnEnable()
	{
		AdsNetwork.IncentiveAdReward += GetCoinsReward;
	}
	void OnDisable()
	{
		AdsNetwork.IncentiveAdReward -= GetCoinsReward;


	}
	public void showVideo()
	{
	AdsNetwork.ShowIncentiveAd ("chartboost");
	AudioManager._Instance.buttonSound ();
}

	void GetCoinsReward()
	{
	float coins = 2500f;
	float cash = PlayerPrefs.GetFloat (Constant._Cash);
	float TotalCash = cash + coins;
	PlayerPrefs.SetFloat (Constant._Cash, TotalCash);
}
}
