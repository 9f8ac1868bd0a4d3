/*
 * Sets up a level scene from the saved level number. Awake resets the time scale and the start
 * flag, reads the level and hides every level object. Start places the player, the camera yaw and
 * the companion on that level's spawn markers, applies the per-level health and damage table,
 * hides the main panel and shows the objective a tenth of a second later. The level object stays
 * hidden until Update sees Constant.isGameLevelStart turn true. The level, playerPos and
 * companionPos arrays are indexed in parallel by level number minus one.
 */
using UnityEngine;

public class PlayerInitlize : MonoBehaviour {

	public GameObject fpsPlayer,fpsCamera,fpsCompanion;

	public GameObject[] level;
	public GameObject[] playerPos;
	public GameObject[] companionPos;

	int currentLevel;
	/// <summary>
	/// Only the first instance to wake is stored; a later one leaves Instance pointing at the
	/// first.
	/// </summary>
	public static PlayerInitlize Instance;

	void Awake(){
		Time.timeScale = 1;
		Constant.isGameLevelStart = false;
		// Defaults to 1 when no level has been saved, so a fresh install uses index 0 of each
		// array.
		currentLevel = PlayerPrefs.GetInt(Constant._CurrentLevel, 1);

		if (Instance == null) {
						Instance = this;
		}
		// Every level object starts inactive; Update turns on only the chosen one.
		for(int i=0;i<level.Length;i++){
			level[i].SetActive(false);
		}
	}

	// Use this for initialization
	void Start () {

		if (currentLevel != 0) {
			Debug.Log("Object ----"+level[currentLevel - 1].name);

			fpsPlayer.transform.position = playerPos[currentLevel-1].transform.position;
			
			// Only the marker's yaw is kept, with pitch and roll zeroed, so the look script starts
			// from a level view.
			Vector3 spawnRotation = new Vector3(0,playerPos[currentLevel-1].transform.eulerAngles.y,0);
			Debug.Log("Y Axis Value ==="+spawnRotation.y);
			fpsCamera.GetComponent<SmoothMouseLook>().originalRotation.eulerAngles = spawnRotation;
			
			
			fpsCompanion.transform.position = companionPos[currentLevel-1].transform.position;
			fpsCompanion.transform.rotation = companionPos[currentLevel-1].transform.rotation;
			fpsCompanion.SetActive(true);
		}

		// Levels 1–3 give the companion 100 hit points and 3 damage, and levels 4–12 give 130 and
		// 4. Player health rises 80, 120, 150, 200, 220, 250. For example, level 5 sets the player
		// to 150/150 and the companion to 130 with damage 4. Any other level leaves the
		// components' own values.
		switch(currentLevel){

		case 1:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 80;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 80;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 100;
			fpsCompanion.GetComponent<NPCAttack>().damage = 3;
			break;
		case 2:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 80;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 80;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 100;
			fpsCompanion.GetComponent<NPCAttack>().damage = 3;
			break;
		case 3:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 120;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 120;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 100;
			fpsCompanion.GetComponent<NPCAttack>().damage = 3;
			break;
		case 4:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 120;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 120;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		case 5:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 150;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 150;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		case 6:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 200;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 200;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		case 7:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 200;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 200;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		case 8:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 200;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 200;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		case 9:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 220;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 220;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		case 10:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 220;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 220;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		case 11:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 250;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 250;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		case 12:
			fpsPlayer.GetComponent<FPSPlayer>().hitPoints = 250;
			fpsPlayer.GetComponent<FPSPlayer>().maximumHitPoints= 250;
			
			fpsCompanion.GetComponent<CharacterDamage>().hitPoints = 130;
			fpsCompanion.GetComponent<NPCAttack>().damage = 4;
			break;
		}

		if (GameController.Instance.mainPanel) {
			GameController.Instance.mainPanel.SetActive(false);
		}

		// Waits 0.1 seconds before asking GameController to show the objective.
		Invoke ("ShowObjective",0.1f);
	}
	void ShowObjective()
	{
		GameController.Instance.ShowObject ();
	}
	// Update is called once per frame
	void Update () {
		if (Constant.isGameLevelStart) 
		{
			// Clearing the flag before activating means the level is switched on once each time
			// the flag is raised.
			Constant.isGameLevelStart = false;
			level[currentLevel-1].SetActive(true);
		}
	}
}
