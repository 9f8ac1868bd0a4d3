/*
 * Plays one-shot sound effects for button clicks, level failure and completion, text typing and
 * enemy deaths through the AudioSource on this GameObject. It also exposes the first started
 * instance through a static field.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public AudioSource[] adSource;
	public AudioClip ButtonClick;
	public AudioClip ButtonClick1;
	public AudioClip LevelFialSound;
	public AudioClip LevelCompleteSound;
	public AudioClip textSound;
	public AudioClip enemyDiedSound;
	public static AudioManager _Instance;
	// Use this for initialization

	void Awake(){
	}

	void Start () {
		// Only the first instance to run Start registers itself, and later copies stay unreachable
		// through the field.
		if(_Instance == null)
		{
			_Instance = this;
			}
	}

	/// <summary>
	/// Each method skips playback when its clip is unassigned, and PlayOneShot lets sounds overlap.
	/// </summary>
	public void buttonSound()
	{
		if(ButtonClick)
		{
			GetComponent<AudioSource>().PlayOneShot(ButtonClick);
			}
		}
	public void buttonSound1()
	{
		if(ButtonClick1)
		{
			GetComponent<AudioSource>().PlayOneShot(ButtonClick1);
		}
	}
	public void levelFailSound()
	{
		if(LevelFialSound)
		{
			GetComponent<AudioSource>().PlayOneShot(LevelFialSound);
			}
		}
	public void levelCompleteSound()
	{
		if(LevelCompleteSound)
		{
			GetComponent<AudioSource>().PlayOneShot(LevelCompleteSound);
			}
		}
	public void txtWriteeSound()
	{
		if(textSound)
		{
			GetComponent<AudioSource>().PlayOneShot(textSound);
			}
		}
	public void EnemyDeath()
	{
		if(enemyDiedSound)
		{
			GetComponent<AudioSource>().PlayOneShot(enemyDiedSound);
			}
		}

}
