using UnityEngine;

/// <summary>
/// Rate-us popup; both Rate and Never set RateUs to yes, Later leaves it unchanged.
/// </summary>
public class RateUsScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	public void Later(){
		this.gameObject.SetActive(false);
	}

	public void Rate() {
		// Stored before opening the link so the choice is saved even if the app leaves the
		// foreground.
		PlayerPrefs.SetString("RateUs","yes");
		Application.OpenURL(UserPreferences.rateUsLink);
		HideObj();
	}

	private void HideObj()
	{
		this.gameObject.SetActive (false);
	}

	public void Never(){
		PlayerPrefs.SetString("RateUs","yes");
		this.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
