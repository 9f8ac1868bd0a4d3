/*
 * Shows a policy popup until it is accepted, then loads MainMenu in the background while a fill
 * bar ticks up. The new scene is allowed to activate when the bar reaches 80 percent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PrivacyScript : MonoBehaviour {
	public GameObject popup;
	string sceneName = "MainMenu";
	string str = string.Empty;
	AsyncOperation async;
	float percent;
	public Image bar;
	// Use this for initialization
	void Start () {
		sceneName = "MainMenu";
		percent = 0;
		Time.timeScale = 1;
		if(!PlayerPrefs.HasKey("CountPolicy")){
			PlayerPrefs.SetInt("CountPolicy",0);
		}
		// A stored 0 shows the popup. onLater stores 0 again, so the popup returns on the next
		// launch, while onAccept stores 1, so later launches go straight to loading.
		if(PlayerPrefs.GetInt("CountPolicy")==0){
			popup.SetActive(true);
		}
		else{
			popup.SetActive(false);
			
			StopAllCoroutines();
			StartCoroutine(LoadScene());
		}
	}

	public void onAccept(){
		popup.SetActive(false);
		PlayerPrefs.SetInt("CountPolicy",1);
		StartCoroutine(LoadScene());
	}
	public void onLater(){
		popup.SetActive(false);
		PlayerPrefs.SetInt("CountPolicy",0);
		StartCoroutine(LoadScene());
	}
	IEnumerator LoadScene()
	{ 
		 if (sceneName == "") 
			yield break; 
		
		load();
		// Start an asynchronous operation to load this scene (but not activate it yet) 
		async = Application.LoadLevelAsync(sceneName); 
		// The scene stays loaded but inactive until ActivateScene releases it.
		async.allowSceneActivation = false;
		yield return async; 
	}
	public void ActivateScene() 
	{ 
		if(async!=null) async.allowSceneActivation= true; 
	}

	void load(){
		InvokeRepeating ("ProgressBarCount", 0.1f, 1.0f);
	}

	/// <summary>
	/// Adds 20 per call, first after 0.1 s and then every second: 20, 40, 60, then 80 releases
	/// activation and 100 stops the repeat. The fill is percent/100, for example 0.6 at 60.
	/// </summary>
	void ProgressBarCount(){
		percent = percent + 20;
		if( percent == 80){
			ActivateScene();
		}
		else if( percent == 100){
			CancelInvoke("ProgressBarCount");
		}
		bar.GetComponent<Image>().fillAmount = percent/100;
	}
}
