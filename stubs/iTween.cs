// Stand-in for iTween, the tweening library: the camera fade is a renderer's effect, so it is only logged.
using UnityEngine;

public static class iTween
{
	public static void CameraFadeAdd() { Debug.Log("iTween: camera fade added"); }
	public static void CameraFadeTo(float amount, float time) { Debug.Log("iTween: camera fades to " + amount + " in " + time + " s"); }
}
