// Stand-in for the first-person controller package (not the package): only the members the scripts call.
// Movement, weapons and AI are not here; a character's damage and death are, as the win test needs them.
using UnityEngine;

public class InputControl : MonoBehaviour
{
	public bool leftHold, rightHold, forwardHold, backHold, sprintHold, reloadPress, fireHold, jumpPress,
		useHold, pausePress, throwHold, dropPress, zoomHold;
	public float mouseWheel;
}

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100, maximumHitPoints = 100;
}

public class NPCAttack : MonoBehaviour
{
	public float damage = 1;
}

public class SmoothMouseLook : MonoBehaviour
{
	public Quaternion originalRotation = Quaternion.identity;
}

public class CameraControl : MonoBehaviour
{
	public static CameraControl _Instance;
	public bool thirdPersonActive;

	void Awake() { _Instance = this; }
}

public class MapMarker : MonoBehaviour
{
	public bool isActive = true;
}

public class CharacterDamage : MonoBehaviour
{
	public float hitPoints = 100;

	/// <summary>At 0 hit points the character dies: its object goes, it counts as a kill and the death sound plays.</summary>
	public void ApplyDamage(float damage)
	{
		hitPoints -= damage;
		if (hitPoints > 0) return;
		gameObject.SetActive(false);
		Constant.killEnemy++;
		AudioManager._Instance.EnemyDeath();
	}
}
