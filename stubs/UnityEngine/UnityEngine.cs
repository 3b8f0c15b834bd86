// Stand-in for the Unity engine, which these machines don't have: only the members that the menu scripts
// and the example host use, with no scenes, rendering or sound output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public bool active = true;
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Always an AudioSource here, unlike Unity, where this is null without an AudioSource
		/// component.
		/// </summary>
		public AudioSource audio = new AudioSource ();

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class AudioSource
	{
		public AudioClip lastClip;

		public void PlayOneShot (AudioClip clip)
		{
			lastClip = clip;
		}
	}

	public class AudioClip
	{
	}

	public class Texture
	{
		public string name;
	}

	public class Texture2D : Texture
	{
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Rect
	{
		public float x, y, width, height;
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition)
		{
			return screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width
				&& screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
		}
	}

	public static class Application
	{
		// The build order, as Unity's Build Settings hold it: set by the host.
		public static List<string> levels = new List<string> ();
		public static int loadedLevel;
		public static string loadedLevelName;
		// Set by each load, so that the host builds the scene; the host clears it.
		public static bool isLoadingLevel;
		public static bool quitRequested;
		public static string openedURL;

		public static void LoadLevel (string name)
		{
			LoadLevel (levels.FindIndex (level => string.Equals (level, name, StringComparison.OrdinalIgnoreCase)));
		}

		public static void LoadLevel (int index)
		{
			if (index < 0 || index >= levels.Count)
				return;
			loadedLevel = index;
			loadedLevelName = levels[index];
			isLoadingLevel = true;
		}

		public static void Quit ()
		{
			// Only records the request; Unity's Quit ends the player.
			quitRequested = true;
		}

		public static void OpenURL (string url)
		{
			openedURL = url;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		// Set by the host for the frame it runs.
		public static KeyCode keyDown;
		public static bool[] mouseButtons = new bool[3];
		public static Vector3 mousePosition;

		public static bool GetKeyDown (KeyCode key)
		{
			return key == keyDown;
		}

		public static bool GetMouseButton (int button)
		{
			return mouseButtons[button];
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Mathf
	{
		public static int Max (int a, int b)
		{
			return a > b ? a : b;
		}
	}
}
