/*
 * Seeds first-run save values. Each key is written only when it is missing, so existing progress
 * is kept.
 */
using UnityEngine;

public class VariableIntilize : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey(Constant._Cash)){
			// Starting cash is 6000, stored as a float.
			PlayerPrefs.SetFloat(Constant._Cash, 6000);
		}

		if(!PlayerPrefs.HasKey(Constant._CurrentLevel)){
			PlayerPrefs.SetInt(Constant._CurrentLevel, 1);
		}

		if(!PlayerPrefs.HasKey(Constant._LevelCompleted)){
			PlayerPrefs.SetInt(Constant._LevelCompleted, 1);
		}

		if(!PlayerPrefs.HasKey(Constant._Weapon)){
			PlayerPrefs.SetInt(Constant._Weapon, 1); }


		// Weapon slot 1 starts at 1 and slots 2–5 start at 0.
		if(!PlayerPrefs.HasKey(Constant._Weapon1)){
			PlayerPrefs.SetInt(Constant._Weapon1, 1); }
		if(!PlayerPrefs.HasKey(Constant._Weapon2)){
			PlayerPrefs.SetInt(Constant._Weapon2, 0); }
		if(!PlayerPrefs.HasKey(Constant._Weapon3)){
			PlayerPrefs.SetInt(Constant._Weapon3, 0); }
		if(!PlayerPrefs.HasKey(Constant._Weapon4)){
			PlayerPrefs.SetInt(Constant._Weapon4, 0); }
		if(!PlayerPrefs.HasKey(Constant._Weapon5)){
			PlayerPrefs.SetInt(Constant._Weapon5, 0); }

		// Stays "no" until RateUsScript's Rate or Never stores "yes".
		if(!PlayerPrefs.HasKey("RateUs")){
			PlayerPrefs.SetString("RateUs","no");
		}
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
