/*
 * Lets the player defuse a bomb by staying inside its trigger. GameController's shared bar fills
 * during contact and clears on exit, and once it is full the bomb switches itself off and adds one
 * to Constant.DifcuseBomb.
 */
using UnityEngine;

public class DifuseBombScript : MonoBehaviour 
{
	bool isBombDismiss;
	public static DifuseBombScript _Instance;
	void Start () 
	{
		Constant.DifcuseBomb = 0;
		GameController.Instance.bombBar.gameObject.SetActive(false);
		GameController.Instance.bombBar.fillAmount = 0;
        
        if (_Instance == null)
			_Instance = this;
	}
	
	void Update () 
	{

	}

	void OnTriggerEnter(Collider col)
	{
		Debug.Log ("Trigger Enter Collider =="+col.gameObject.name);
	}

	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag.Equals("Player"))
		{
			// OnTriggerStay runs once per physics step, so at 0.005 per step the bar needs about
			// 200 steps, roughly four seconds at Unity's default 0.02-second fixed step.
			if(GameController.Instance.bombBar.fillAmount < 1)
			{
				FillBombBar();
			}
			else if(GameController.Instance.bombBar.fillAmount == 1)
			{
				ResetBombBar();
				// Disabling the collider ends further trigger callbacks from this bomb.
				gameObject.GetComponent<CapsuleCollider>().enabled = false;
                if (gameObject.GetComponent<MapMarker>()) 
				{
					gameObject.GetComponent<MapMarker>().isActive = false;
				}
				gameObject.transform.GetChild(0).gameObject.SetActive(false);
				if(!isBombDismiss)
				{
					isBombDismiss = true;
					Constant.DifcuseBomb = Constant.DifcuseBomb + 1;
					
				}
			}
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag.Equals("Player"))
		{
			ResetBombBar();
		}
	}


	void FillBombBar()
	{
		GameController.Instance.bombBar.gameObject.SetActive(true);
		GameController.Instance.bombBar.fillAmount = GameController.Instance.bombBar.fillAmount + 0.005f;
	}

	void ResetBombBar()
	{
		GameController.Instance.bombBar.gameObject.SetActive(false);
		GameController.Instance.bombBar.fillAmount = 0;
	}
}
