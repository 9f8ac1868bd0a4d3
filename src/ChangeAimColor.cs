/*
 * Each frame casts a 20-unit ray along the main camera's forward direction. Hitting a Flesh-tagged
 * object turns the crosshair red and sets the player's fireHold, while any other hit turns it
 * white and clears fireHold.
 */
using UnityEngine;

public class ChangeAimColor : MonoBehaviour {
	RaycastHit hit;
	InputControl inputControl;
	void Start () {
		inputControl = GameObject.Find("FPS Player").GetComponent<InputControl>();
	}
	
	void Update () {
		// A frame whose ray hits nothing leaves the colour and flag as the last hit set them.
		if(Physics.Raycast(Camera.main.transform.position, Camera.main.transform.forward, out hit , 20))
		{
			Debug.DrawRay(Camera.main.transform.position,Camera.main.transform.forward * 50, Color.green);
			if(hit.transform.gameObject.tag.Equals("Flesh"))
			{
				if(GameObject.Find("Crosshair(Clone)"))
				{
					GameObject.Find("Crosshair(Clone)").GetComponent<GUITexture>().color = Color.red;
				}
				if(inputControl)
				{
					inputControl.fireHold = true;
				}
			}
			else{
				if(GameObject.Find("Crosshair(Clone)"))
				{
					GameObject.Find("Crosshair(Clone)").GetComponent<GUITexture>().color = Color.white;
				}
				if(inputControl)
				{
					inputControl.fireHold = false;
				}
			}
		}
	}
}
