using UnityEngine;

/// <summary>
/// The mode-select screen: stores the chosen mode and opens the loading screen for level selection.
/// </summary>
public class modeSelection : MonoBehaviour {

	// The scene the loading screen opens; empty until a mode is chosen.
	public static string _levelname = string.Empty;

	/// <summary>
	/// 1 is story mode, 2 survival.
	/// </summary>
	public void OnModeSelect(int mode){
		AudioManager._Instance.buttonSound ();
		PlayerPrefs.SetInt ("Mode", mode);
		_levelname = "Level Selection";
		Application.LoadLevel ("Loading");
	}
}
