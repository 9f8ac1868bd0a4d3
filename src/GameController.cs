/*
 * Runs one play session of a level. Awake resets the shared Constant counters and flags, and Start
 * takes the enemy target and time limit from per-mode tables indexed by the stored level. Update
 * counts the timer down each frame and refreshes the kill and time labels. Running out of time
 * calls OnFail, while reaching the kill target fades the camera and calls OnComplete two seconds
 * later. Both end paths mute one ad audio source, pay cash for kills through InforDisplay and show
 * result panels, and OnComplete also advances stored progress. Button handlers pause, resume,
 * restart, return to the menu or move to the next level.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class is for level setting after we complete the level.
/// </summary>
public class GameController : MonoBehaviour
{


	public GameObject pausePanel, congratxPanel, gFailPanel, gCompletePanel, RateDialog,objectivePanel,_next;
	GameObject Bomb;

	public Image bombBar;
	public GameObject mainPanel;
	public Image Healthbar;
	public Text lblEnemy, lblTime;
	public Text[] infoLbl;

    string timeText = string.Empty;
	public string levelName;
	float Minuts, Hours, Secont;
	bool  isGameOver, isGameFail, isAdDisplay;
	public static GameController Instance;

	public AudioSource bgSound;

	 /// <summary>
	 /// tempLevelNo is the 1-based level read in Start, and Clevel and Slevel hold the completed
	 /// and selected level numbers inside OnComplete.
	 /// </summary>
	 int tempLevelNo = 1, Clevel, Slevel, tEnemy, kEnemy;


	/// <summary>
	/// This method intialize all terms.
	/// </summary>
	void Awake ()
	{
		// Only the first instance to wake is kept as Instance, and later ones leave it unchanged.
		if (Instance == null) {
			Instance = this;
		}
		// Time scale is restored here because pausing and ending a level set it to 0, and a scene
		// load does not reset it.
		Time.timeScale = 1;

		// These statics outlive scene reloads, so every level start, including a restart, must
		// clear them.
		Constant.killEnemy = 0;
		Constant.TotalBomb = 0;
		Constant.DifcuseBomb = 0;
		Constant.isLevelFail = false;
		Constant.gamepause = false;
		Constant.isGameComplete = false;
		Constant.isLevelUp = false;
		Constant.isTimeUp = false;
		Constant.isBombDisplay=false;
		Constant.isAdDisplayOnRestart=false;
		Constant.isAdDisplayOnMainMenu=false;
		
	}

	/// <summary>
	/// This method sets the enemy count and the time for the current level.
	/// </summary>
	void Start ()
	{
		// Level numbers start at 1 and the tables are indexed from 0, so level 1 reads element 0.
		// A mode other than 1 or 2 leaves TotalEnemy and totalTime unchanged.
		tempLevelNo=PlayerPrefs.GetInt(Constant._CurrentLevel,1);
		if (PlayerPrefs.GetInt ("Mode", 1) == 1) {
			Constant.TotalEnemy = Constant.enemyArr [tempLevelNo - 1];
			totalTime = Constant.timeArr [tempLevelNo - 1];
		}else if(PlayerPrefs.GetInt ("Mode", 1) == 2)
		{
			Constant.TotalEnemy = Constant.enemyArr1 [tempLevelNo - 1];
			totalTime = Constant.timeArr1 [tempLevelNo - 1];
		}
		// Level 12 is treated as the last, so its Next button is hidden.
		if (tempLevelNo == 12) {
			_next.SetActive (false);
		}

		congratxPanel.SetActive (false);
		
	}
	
	
	public void ShowObject()
	{
		mainPanel.SetActive (false);
		objectivePanel.SetActive (true);
	}
	
	public void OkButton()
	{
		AudioManager._Instance.buttonSound ();
		objectivePanel.SetActive (false);
		mainPanel.SetActive (true);
		Constant.isGameLevelStart = true;
	}
	
	
	float totalTime;
	
	void Update ()
	{
		if (lblEnemy) {
			// For example, 3 kills out of 10 shows "3/10".
			lblEnemy.text = Constant.killEnemy + "" + '/' + Constant.TotalEnemy;
		} 
		// Scaled deltaTime is used, so the countdown stops while the time scale is 0.
		totalTime = totalTime - Time.deltaTime;
		int secondsLeft = (int)totalTime;
			CalculateTime ();

		timeText = string.Empty;
		timeText += ((int)Minuts);
		timeText += ':';
		// Seconds are not zero-padded, so 65.4 seconds left shows "1:5".
		timeText += ((int)Secont);

		if (lblTime) {
			lblTime.text = timeText;
		}

		// The int cast truncates, so secondsLeft reaches 0 once less than one second remains (0.7
		// becomes 0). The isTimeUp latch makes OnFail run only once.
		if (secondsLeft == 0 && !Constant.isTimeUp) {
			Constant.isTimeUp = true;
			OnFail ();
		}
		
		// The isLevelUp latch starts the fade and schedules OnComplete only once. The 2-second
		// delay roughly matches the 1.99-second fade.
		if (Constant.TotalEnemy == Constant.killEnemy && !Constant.isLevelUp) {
			Constant.isLevelUp = true;
			iTween.CameraFadeAdd ();
			iTween.CameraFadeTo (1, 1.99f);
			Invoke ("OnComplete", 2f);
		} 
		
	}

	/// <summary>
	/// This method Restarts the game.
	/// </summary>
	public void OnRestart ()
	{
		AudioManager._Instance.adSource [0].volume = 1f;
		AudioManager._Instance.buttonSound ();
		pausePanel.SetActive (false);

		// Both ad flags set by OnPause are cleared together.
		if(Constant.isAdDisplayOnRestart)
		{
			Constant.isAdDisplayOnRestart=false;
			Constant.isAdDisplayOnMainMenu=false;
		}
		AdsNetwork.ShowNonIncentiveAd ("chartboost");
		
		// Reloading the active scene runs Awake again, which resets all shared state.
		Application.LoadLevel (Application.loadedLevel);
	}
	
	/// <summary>
	/// This method Resumes the game.
	/// </summary>
	public void OnResume ()
	{
		// This undoes SetTimeScale by restarting time and background audio.
		Time.timeScale = 1;
		AudioManager._Instance.adSource [0].volume = 1f;
		AudioManager._Instance.buttonSound ();
		pausePanel.SetActive (false);
		bgSound.gameObject.SetActive (true);
	}
	
	/// <summary>
	/// This method Paused the game .
	/// </summary>
	public void OnPause ()
	{
		AudioManager._Instance.buttonSound ();
		AudioManager._Instance.adSource [0].volume = 0f;
		pausePanel.SetActive (true);

		// These flags mark that a pause happened, and the restart and main-menu handlers clear
		// them both.
		Constant.isAdDisplayOnMainMenu=true;
		Constant.isAdDisplayOnRestart=true;

		AdsNetwork.ShowNonIncentiveAd ("admob");

		SetTimeScale ();
	}
	
	/// <summary>
	/// This method loads the Mainmenu.
	/// </summary>
	public void MainMenu ()
	{
		AudioManager._Instance.adSource [0].volume = 1f;
		AudioManager._Instance.buttonSound ();
		Constant.isMoveToLevelSelection = true;

		if(Constant.isAdDisplayOnMainMenu)
		{
			Constant.isAdDisplayOnMainMenu=false;
			Constant.isAdDisplayOnRestart=false;
		}
		AdsNetwork.ShowNonIncentiveAd ("unity");
		Application.LoadLevel ("MainMenu");
		
	}
	
	public void OnObjective ()
	{


	}
	
	/// <summary>
	/// This method callls when Mission Completed.
	/// </summary>

	public void OnComplete ()
	{
		// The guard limits the rate counter and ad to the first call, while the panels and payout
		// below run on every call.
		if (!Constant.isGameComplete) {
			Constant.isGameComplete = true;
			Constant.RateUsCount+=1;
			AdsNetwork.ShowNonIncentiveAd ("unity");
			// The counter is incremented, then the dialog opens only when it equals 1 and the
			// stored "RateUs" string is not "yes". Showing the dialog resets the counter to 0.
			if(Constant.RateUsCount==1)
			{

				if(PlayerPrefs.GetString("RateUs") != "yes")
				{
					RateDialog.SetActive (true);
					Constant.RateUsCount=0;

				}

			}
		}
		AudioManager._Instance.adSource [0].volume = 0f;
		
		InforDisplay ();
		SetTimeScale ();
		congratxPanel.SetActive (true);
		gCompletePanel.SetActive (true);

		if (PlayerPrefs.GetInt ("Mode", 1) == 1) {
			Clevel = PlayerPrefs.GetInt (Constant._LevelCompleted, 1);
			Slevel = PlayerPrefs.GetInt (Constant._CurrentLevel);
		} else if (PlayerPrefs.GetInt ("Mode", 1) == 2) {
			Clevel = PlayerPrefs.GetInt (Constant._LevelCompleted1, 1);
			Slevel = PlayerPrefs.GetInt (Constant._CurrentLevel, 1);	
		}

		// Progress advances only when the player replays the furthest unlocked level. For example,
		// completed 3 and selected 3 stores 4. Any other selection just writes the selected level
		// back.
		if (Clevel == Slevel) {

			if (Clevel <= 12 ) {

				Clevel = Clevel + 1;
				if (PlayerPrefs.GetInt ("Mode", 1) == 1) {
					PlayerPrefs.SetInt (Constant._LevelCompleted, Clevel);
				} else if (PlayerPrefs.GetInt ("Mode", 1) == 2) {
					PlayerPrefs.SetInt (Constant._LevelCompleted1, Clevel);
				}
			} else {
				levelName = "MainMenu";
			}
		} else {
			PlayerPrefs.SetInt (Constant._CurrentLevel, Slevel);
		}


		Clevel=PlayerPrefs.GetInt(Constant._LevelCompleted1,1);
		Slevel=PlayerPrefs.GetInt(Constant._CurrentLevel,1);
		Debug.Log("Level Completd ==="+Clevel);
		Debug.Log("Level Selection ==="+Slevel);
	}
	
	public void OnFail ()
	{
		if (!Constant.isLevelFail) {
			Constant.isLevelFail = true;
			// SetTimeScale is scheduled through Invoke instead of being called directly.
			Invoke ("SetTimeScale", 0f);
			AdsNetwork.ShowNonIncentiveAd ("unity");

		}
		AudioManager._Instance.adSource [0].volume = 0f;


		InforDisplay ();
		congratxPanel.SetActive (true);

		gFailPanel.SetActive (true);
	}
	
	/// <summary>
	/// This method moves to next level .
	/// </summary>

	public void NextLevel ()
	{
		AudioManager._Instance.buttonSound ();
		// The next level number is stored as the current level, and the level selection scene
		// reads it.
		Slevel = tempLevelNo + 1;

		PlayerPrefs.SetInt (Constant._CurrentLevel, Slevel);

		
		Application.LoadLevel ("Level Selection");
	}
	
	void CalculateTime ()
	{
		// Minuts stays fractional and the label truncates it. For example, 125 seconds gives
		// Minuts 2.08 and Secont 5, shown as "2:5".
		Minuts = totalTime / 60;

		Hours = Minuts / 60;
		Secont = totalTime % 60;
		
	}
	
	void SetTimeScale ()
	{
		Time.timeScale = 0;
		bgSound.gameObject.SetActive (false);
		
	}
	
	/// <summary>
	/// This method displays the game data.
	/// </summary>
	void InforDisplay ()
	{
		// Each kill pays 300, so 4 kills adds 1200 to the stored cash. This runs on both success
		// and failure.
		float cal= Constant.killEnemy * 300f;

		PlayerPrefs.SetFloat (Constant._Cash,PlayerPrefs.GetFloat (Constant._Cash) + cal);

		// Each label is null-checked, but infoLbl must hold at least three entries.
		if (infoLbl [0]) {
			infoLbl [0].text = Constant.killEnemy.ToString();
		}
		if (infoLbl [1]) {
			infoLbl [1].text = timeText;
		}
		if (infoLbl [2]) {
			infoLbl [2].text = "$ " + cal.ToString ();
		}
	}
	

	
}
