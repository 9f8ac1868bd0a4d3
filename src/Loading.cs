using UnityEngine;
using System.Collections;

/// <summary>
/// This class is for loading screen display.
/// </summary>
public class Loading : MonoBehaviour
{
	
	AsyncOperation async;
	bool fading;
	
	void Start ()
	{
		StartCoroutine (LoadScene ());
	}
	
	
	IEnumerator LoadScene ()
	{
		// With no level name, no load starts and async stays null.
		if (modeSelection._levelname == string.Empty) {

			yield break;
		}

		async = Application.LoadLevelAsync (modeSelection._levelname);


		// Activation is held back so the scene switches only when SwitchScene allows it.
		async.allowSceneActivation = false;
		Debug.Log ("start loading");
		yield return async;
	}
	
	void SwitchScene ()
	{
		Debug.Log ("switching");
		if (async != null) {
			async.allowSceneActivation = true;
		}
	}
	
	void Update ()
	{

		Debug.Log ("chummi...");
		// async is null until the coroutine starts the load, and stays null with no level name.
		if (async != null && async.progress >= 0.9f) {
			Debug.Log ("done loading");
			// fading makes the switch happen only once.
			if (!fading) {
			

					Debug.Log ("done loading");
					fading = true;
					SwitchScene ();

				
			}
		}
		
	}
}
