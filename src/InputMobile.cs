/*
 * Forwards on-screen control states into the InputControl component found on "FPS Player", and
 * flips CameraControl's third-person flag.
 */
using UnityEngine;

public class InputMobile : MonoBehaviour {

	InputControl inputControl;
	public static InputMobile _Instance;
	// Use this for initialization
	void Start () {
		// Clearing the reference first makes the most recently started instance the singleton.
		_Instance = null;
		if (!_Instance) {
			_Instance = this;
		}
		// The lookup runs in Start, so any setter called before Start finds inputControl still
		// null.
		inputControl = GameObject.Find ("FPS Player").GetComponent <InputControl> ();
	}
	/// <summary>
	/// Each setter copies the bool it receives straight into the matching InputControl field, and
	/// nothing resets it afterwards.
	/// </summary>
	public void _MoveLeft(bool move){
		inputControl.leftHold = move;
	}
	public void _MoveRight(bool move){

		inputControl.rightHold = move;
	}
	public void _MoveForward(bool move){

		inputControl.forwardHold = move;
	}
	public void _MoveBackward(bool move){

		inputControl.backHold = move;
	}
	public void _Run(bool value){
		inputControl.sprintHold = value;
	}
	
	public void _ReloadWeapon(bool reload){
	
		inputControl.reloadPress = reload;
	}
	
	public void _Shoot(bool fmode){
	
		inputControl.fireHold = fmode;
	}
	public void _Jump(bool jump){

		inputControl.jumpPress = jump;
	}
	/// <summary>
	/// The float is passed through as the mouse-wheel value that InputControl reads.
	/// </summary>
	public void _WeaponChange(float c){
		
		inputControl.mouseWheel = c;
	}
	public void use(bool u){
		inputControl.useHold = u;
	}
	public void pause(bool Pause){
		inputControl.pausePress = Pause;
	}
	public void reStart(bool restart){
		inputControl.pausePress = restart;
	}
	public void thrownObject(bool tObject){
		inputControl.throwHold = tObject;
	}
	public void dropWeapon(bool dropW){
		inputControl.dropPress = dropW;
	}
	public void _Zoom(bool z){
		inputControl.zoomHold = z;
	}
	
	/// <summary>
	/// Each call inverts thirdPersonActive.
	/// </summary>
	public void _ThirdPerson(){
		if(CameraControl._Instance.thirdPersonActive){
			CameraControl._Instance.thirdPersonActive = false;
		}else{
			CameraControl._Instance.thirdPersonActive = true;
		}
	
	}
	
	
	
}
