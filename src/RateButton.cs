/*
 * Button handler that plays the click sound, then opens the more-apps URL matching
 * Constant._dName. A name that matches none of the three checks opens nothing.
 */
using UnityEngine;

public class RateButton : MonoBehaviour {

	public void RateButtonClick(){
		AudioManager._Instance.buttonSound ();
		if(Constant._dName == "Galvodex"){
			Application.OpenURL(Constant.GalvodexURLMoreApp);
			Debug.Log("Galvodex Games link");
		} else if(Constant._dName == "Torteren"){
			Application.OpenURL(Constant.TorterenURLMoreApp);
			Debug.Log("Torteren Games link");
		} else if(Constant._dName == "Privelin"){
			Application.OpenURL(Constant.PrivelinURLMoreApp);
			Debug.Log("Privelin Games link");
		}
	}
}
