/*
 * Variant of the level setup that shows the saved level's object right away in Start instead of
 * waiting for a start flag. Awake reads the level and hides all level objects. Start then
 * activates the chosen one, moves the player, sets the camera yaw from that level's marker and
 * applies the same health and damage table. Companion placement and activation are moved into
 * _companionPos, which runs through Invoke with no delay after Start. All arrays are indexed by
 * level number minus one.
 */
using UnityEngine;

public class PlayerInitlize1 : MonoBehaviour {

	public GameObject fpsPlayer,fpsCamera,fpsCompanion;
	public GameObject[] level;
	public GameObject[] playerPos;
	public GameObject[] companionPos;
	
	int currentLevel;
	public static PlayerInitlize1 Instance;
	
	void Awake(){
		// Defaults to 1 when unset; for example, level 4 reads level[3], playerPos[3] and
		// companionPos[3].
		currentLevel = PlayerPrefs.GetInt(Constant._CurrentLevel, 1);

		if (Instance == null) {
			Instance = this;
		}
		// Hides every level so that only the one re-enabled in Start is active.
		for(int i=0;i<level.Length;i++){
			level[i].SetActive(false);
		}
	}
	
	// Use this for initialization
	void Start () {
		
		if (currentLevel != 0) {
			level[currentLevel-1].SetActive(true);

			Debug.Log("Object ----"+level[currentLevel - 1].name);
			fpsPlayer.transform.position = playerPos[currentLevel-1].transform.position;
			
			// Keeps only the marker's yaw; a marker at (10, 90, 0) gives a spawn rotation of (0,
			// 90, 0).
			Vector3 spawnRotation = new Vector3(0,playerPos[currentLevel-1].transform.eulerAngles.y,0);
			fpsCamera.GetComponent<SmoothMouseLook>().originalRotation.eulerAngles = spawnRotation;
		}
		
		// Same table as the other setup script: player health 80, 80, 120, 120, 150, 200, 200,
		// 200, 220, 220, 250, 250 for levels 1–12, and the companion gets 100/3 up to level 3 and
		// 130/4 after. For example, level 9 gives the player 220/220. Levels outside 1–12 change
		// nothing.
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

		// With zero delay, placement happens through Unity's invoke scheduling rather than inside
		// Start itself.
		Invoke ("_companionPos",0);
	}

	void _companionPos()
	{
		Debug.Log ("Counter ==="+currentLevel);
		// Copies both position and rotation from the companion marker before the companion is
		// enabled.
		fpsCompanion.transform.position = companionPos [currentLevel - 1].transform.position;
				fpsCompanion.transform.rotation = companionPos [currentLevel - 1].transform.rotation;
				fpsCompanion.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
