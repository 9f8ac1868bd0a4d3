// Stand-in for the Unity engine (not the engine): the camera, sound, texture and terrain components the
// scripts call. Nothing is drawn; a sound played is printed.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("Sound: " + clip.name); }
	}

	public class GUITexture : Behaviour
	{
		public Color color = Color.white;
	}

	public class Texture2D : Object { }

	public class SplatPrototype
	{
		public Texture2D texture;
		public Vector2 tileSize, tileOffset;
	}

	public class TerrainData : Object
	{
		public SplatPrototype[] splatPrototypes;
	}

	public class Terrain : Behaviour
	{
		public TerrainData terrainData;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
