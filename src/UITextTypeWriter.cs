/*
 * Types a level briefing into the attached Text one character at a time and reveals an OK button
 * when the last character is shown. Start picks the text set from the saved Mode, 1 for mission
 * briefings and 2 for the survival message, and schedules it 1.2 s out; any other mode shows
 * nothing. The chosen method reads the level, writes the line into the Text, copies it to story,
 * clears the Text and starts PlayText, which rebuilds it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UITextTypeWriter : MonoBehaviour {

	/// <summary>
	/// Fetched in the assign methods, not in Start, so it is set only once the delayed call runs.
	/// </summary>
	Text txt;
	string story;
	public GameObject OkButton;
	int typedCount = 0;
	int levelNo = 1;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("Mode", 1) == 1) {

			Invoke("assigCurrentLevelText",1.2f);

		} else if (PlayerPrefs.GetInt ("Mode", 1) == 2) {
	
			Invoke("assigCurrentLevelText1",1.2f);
		}
	}

	void assigCurrentLevelText()
	{
		// No default is given here, so an unsaved level reads as 0. A level outside 1–12 matches
		// no case, and whatever text the component already holds becomes the story.
		levelNo = PlayerPrefs.GetInt (Constant._CurrentLevel);
		txt = GetComponent<Text> ();
		switch(levelNo)
		{
		case 1:
			//Level 01
			txt.text = "Elite Commando, your first mission is kill the terrorist.";
			break;
		case 2:
			//Level 02
			txt.text = "Elite Commando, your mission is kill the terrorist.";
			break;
		case 3:
			//Level 03
			txt.text = "Elite Commando, your mission is kill the terrorist.";
			break;
		case 4:
			//Level 04
			txt.text = "Good job Commando, now clean up the city...";
			break;
		case 5:
			//Level 05
			txt.text = "You must kill dangerious terrorist which want destory your city.";
			break;
		case 6:
			//Level 06
			txt.text = "Elite Commando, your mission is kill the terrorist.";
			break;
		case 7:
			//Level 07
			txt.text = "Elite Commando, your mission is kill the terrorist.";
			break;
		case 8:
			//Level 08
			txt.text = "Kill all terrorist into the city.";
			break;
		case 9:
			//Level 09
			txt.text = "Kill all terrorist into the city.";
			break;
		case 10:
			//Level 10
			txt.text = "Show your shooting skill commando.";
			break;
		case 11:
			//Level 11
			txt.text = "Kill all terrorist into the city.";
			break;
		case 12:
			//Level 12
			txt.text = "Kill all terrorist into the city.";
			break;
		}
		// The Text serves as a scratch slot: the line is copied out and the field cleared before
		// typing begins.
		story = txt.text;
		txt.text = string.Empty;
		
		
		StartCoroutine ("PlayText");
	}

	void assigCurrentLevelText1()
	{
		levelNo = PlayerPrefs.GetInt (Constant._CurrentLevel);
		txt = GetComponent<Text> ();
		// Every level from 1 to 12 gets the same survival line.
		switch(levelNo)
		{
		case 1:
			//Level 01
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 2:
			//Level 02
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 3:
			//Level 03
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 4:
			//Level 04
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 5:
			//Level 05
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 6:
			//Level 06
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 7:
			//Level 07
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 8:
			//Level 08
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 9:
			//Level 09
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 10:
			//Level 10
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 11:
			//Level 11
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		case 12:
			//Level 12
			txt.text = "Now survival mode start,you must kill all the enemy.";
			break;
		}
		story = txt.text;
		txt.text = string.Empty;
		
		
		StartCoroutine ("PlayText");
	}


	/// <summary>
	/// Each step appends a character, then waits 0.1 s before counting it and playing the typing
	/// sound. A 40-character story therefore shows the button about 4 s after typing starts.
	/// </summary>
	IEnumerator PlayText () {
		foreach (char c in story) {
			
			txt.text += c;
			yield return new WaitForSeconds(0.1f);

			// typedCount counts typed characters; when it equals the length the OK button is shown.
			typedCount ++;
			if(typedCount == story.Length){
				OkButton.SetActive(true);
			}
			// The typing sound is skipped when no AudioManager instance exists.
			if(AudioManager._Instance != null){
				AudioManager._Instance.txtWriteeSound();
			}
		} 


	}
}
