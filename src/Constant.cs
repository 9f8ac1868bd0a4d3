/*
 * Keeps game-wide settings and progress in static fields, so every script and scene reads and
 * writes the same values while the app runs. These include named key strings, store links, tables
 * of enemy, time and bomb values, and counters and flags for the level in play.
 */
using UnityEngine;
using System.Collections.Generic;
public class Constant : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    	
	}

    /// <summary>
    /// _Cash and _totalCash differ only in letter case, so any case-sensitive lookup treats them as
    /// two separate keys.
    /// </summary>
    public static string _Cash = "Cash";
    public static string _LevelCompleted = "completed";
    public static string _LevelCompleted1 = "completed1";
    public static string _Weapon1 = "UnLockW1";
    public static string _Weapon2 = "UnLockW2";
    public static string _Weapon3 = "UnLockW3";
    public static string _Weapon4 = "UnLockW4";
    public static string _Weapon5 = "UnLockW5";
    public static string _Weapon6 = "UnLockW6";
    public static string _CurrentLevel = "currentLevel";
    public static string _Weapon = "Weapon";
    public static string _dName = "Galvodex";
    public static int RateUsCount = 0;
    public static bool IsExitShow = false;
    public static int AdShown = 0;
    public static bool isBombDisplay = false;

    public static string _totalCash = "cash";

    public static int _CNumber = 0;
    public static string GalvodexURLMoreApp = "https://play.google.com/store/apps/developer?id=Example+Studio";
    public static string TorterenURLMoreApp = "https://play.google.com/store/apps/details?id=&hl=en";
    public static string PrivelinURLMoreApp = "https://play.google.com/store/apps/details?id=&hl=en";

    public static string GalvodexURLRate = "https://play.google.com/store/apps/details?id=com.example.game&hl=en";
    public static string TorterenURLRate = "https://play.google.com/store/apps/details?id=&hl=en";
    public static string PrivelinURlRate = "https://play.google.com/store/apps/details?id=&hl=en";

    public static bool isObjectiveDisplay = false;
    public static bool isMoveToLevelSelection = false;




    /// <summary>
    /// All five tables hold 15 entries, so one index from 0 to 14 reads matching positions in each.
    /// For example, index 11 gives 16 and 21 enemies, timeArr values 400 and 240, and 2 bombs.
    /// </summary>
    public static int[] enemyArr = {4, 5, 6, 7, 8 ,9 ,12 ,15 ,10, 14, 15, 16, 13 , 13 , 13};
    public static int[] enemyArr1 = {4, 6, 9 ,7, 12, 15, 9, 10, 14, 15, 18, 21 , 13, 13, 13} ;
    public static float[] timeArr = {120, 120 ,150 ,180 ,240, 240, 240 ,240 ,240, 240 ,400, 400,400, 400,400};
    public static float[] timeArr1 = {120 , 120 ,120, 160 ,160, 220 ,220, 240,240 ,240 ,240 ,240,400, 400,400};
    public static int[] BombArr = {1, 1,1,1,1,2,1,2,1,1,2,2, 4,4,4};



    /// <summary>
    /// Static counters keep their values across scene loads. DifuseBombScript.Start zeroes
    /// DifcuseBomb, and the others change only when some code assigns them.
    /// </summary>
    public static int TotalEnemy = 0;
    public static int killEnemy = 0;
	public static bool isLevelUp = false;

    public static int TotalBomb = 0;
    public static int DifcuseBomb = 0;
    public static bool isAdDisplayOnRestart = false;
    public static bool isAdDisplayOnMainMenu = false;

    public static bool isGameLevelStart = false;
    public static int randomIncrement = 0;
    public static int moveToPosition = 0;
    public static int LevelNo = 0;
	public static bool _isCompanionActive = false;


    /// <summary>
    /// randompos starts as ten zeros and sortPos as an empty list.
    /// </summary>
    public static int[] randompos = new int[10];

    public static List<int> sortPos = new List<int>();

    public static bool gamepause = false;
	public static bool isLevelFail=false;
    public	static bool isLevelComeplete=false;
    public	static bool isGameComplete = false;
    public	static bool isTimeUp=false;
}
