/*
 * Runs the mode 2 level selection screen. It works like the mode 1 screen but reads the mode 2
 * progress key and loads "Level2", and both screens write the same current-level key.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManager1 : MonoBehaviour {
	int selectedLevel;
	int unLockCount;
	public GameObject loading;
	public GameObject[]  level,lockImg,replaceImage;
	public GameObject _next;

	void Awake(){
		
	}
	void Start () {
		
		Time.timeScale = 1;
		
		unLockCount = PlayerPrefs.GetInt(Constant._LevelCompleted1,1);
		Debug.Log ("LevelCompletd Value==="+unLockCount);
		loading.SetActive (false);
		
		// lockImg and replaceImage must hold at least unLockCount entries.
		for (int i = 0; i < unLockCount; i++) {
			
			lockImg [i].SetActive (false);
			replaceImage [i].SetActive (false);
		}
		OnClickLevel (unLockCount);
		_next.GetComponent <Button> ().interactable = true;
	}
	void Update () {
		
	}
	/// <summary>
	/// val is 1-based. Only unlocked values are stored, highlighted at index val - 1 and enable
	/// Next.
	/// </summary>
	public void OnClickLevel(int val){
		for (int i = 0; i < level.Length; i++) {
			replaceImage [i].SetActive (false);
		}
		if (val <= unLockCount) {
			selectedLevel = val;
			
			PlayerPrefs.SetInt(Constant._CurrentLevel, val);
			replaceImage [selectedLevel - 1].SetActive (true);
			_next.GetComponent <Button> ().interactable = true;
			// A valid selection plays buttonSound1, and a locked one plays buttonSound.
			AudioManager._Instance.buttonSound1 ();
		} else {
			_next.GetComponent <Button> ().interactable = false;
			AudioManager._Instance.buttonSound ();
		}
	}
	
	public void NextButton(){
		AudioManager._Instance.buttonSound ();
		loading.SetActive (true);
		AdsNetwork.ShowNonIncentiveAd ("chartboost");
		Invoke ("loadScene",0.001f);
	}
	public void BackButton(){
		AudioManager._Instance.buttonSound ();
		SceneManager.LoadScene("Weapon Selection");
	}
	void loadScene(){
		SceneManager.LoadScene ("Level2");
	}
}
