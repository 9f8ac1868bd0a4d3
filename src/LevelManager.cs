/*
 * Runs the mode 1 level selection screen. It reads the unlocked level count, hides the lock and
 * highlight images of unlocked levels and preselects the highest one. Next shows the loading panel
 * and loads "Level1" through a short Invoke.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// This class is for managing of mode-1 levels .
/// </summary>
public class LevelManager : MonoBehaviour {

	int selectedLevel;
	int unLockCount;
	public GameObject loading;
	public GameObject[]  level,lockImg,replaceImage;

	public GameObject _next;
	void Awake(){

	}
	void Start () {

		Time.timeScale = 1;

		// Mode 1 progress; a missing key gives 1, as the first-run defaults store.
		unLockCount = PlayerPrefs.GetInt(Constant._LevelCompleted, 1);
		loading.SetActive (false);

		// lockImg and replaceImage need at least unLockCount entries. For example, a count of 4
		// clears indices 0 to 3.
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
	/// val is 1-based. An unlocked val is stored as the current level, highlighted at index val - 1
	/// and enables Next. A locked val only disables Next.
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
			AudioManager._Instance.buttonSound ();
		} else {
			_next.GetComponent <Button> ().interactable = false;
			AudioManager._Instance.buttonSound ();
		}
	}
	
	public void NextButton(){
		AudioManager._Instance.buttonSound ();
		loading.SetActive (true);
		AdsNetwork.ShowNonIncentiveAd ("chartboost");
		// The scene load is deferred through Invoke instead of running inside this button call.
		Invoke ("loadScene",0.0001f);
	}
	public void BackButton(){
		AudioManager._Instance.buttonSound ();
		SceneManager.LoadScene("Weapon Selection");
	}
	void loadScene(){
		SceneManager.LoadScene ("Level1");
	}
}
