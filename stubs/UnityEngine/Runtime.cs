// Stand-in for the Unity engine's runtime services (Application, PlayerPrefs, Time, Input, Screen,
// Debug, Camera): only the members the game's scripts call. Not Unity itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Application
	{
		static string dataPath;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>The stand-in plays the phone, not the editor.</summary>
		public static bool isEditor { get { return false; } }

		/// <summary>A folder in this user's data; a test may point it elsewhere.</summary>
		public static string persistentDataPath {
			get {
				if (dataPath == null)
					persistentDataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "unity-game");
				return dataPath;
			}
			set {
				dataPath = value;
				Directory.CreateDirectory (value);
			}
		}

		/// <summary>Takes effect at the next frame, as in Unity.</summary>
		public static void LoadLevel (string name)
		{
			Host.Load (name);
		}

		public static void LoadLevel (int index)
		{
			Host.Load (index);
		}

		/// <summary>No browser here: the URL is printed and kept in Host.OpenedUrls.</summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
			Host.OpenedUrls.Add (url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Quit");
			Host.QuitCalled = true;
		}
	}

	/// <summary>Kept in a file in persistentDataPath, so progress survives a restart.</summary>
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int> ();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string> ();
		}

		static Store store;
		static string storePath;

		static Store Current {
			get {
				string path = Path.Combine (Application.persistentDataPath, "playerprefs.json");
				if (path != storePath) {
					storePath = path;
					store = File.Exists (path) ? JsonSerializer.Deserialize<Store> (File.ReadAllText (path)) : new Store ();
				}
				return store;
			}
		}

		static void Save ()
		{
			File.WriteAllText (storePath, JsonSerializer.Serialize (store));
		}

		public static int GetInt (string key)
		{
			int value;
			return Current.Ints.TryGetValue (key, out value) ? value : 0;
		}

		public static string GetString (string key)
		{
			string value;
			return Current.Strings.TryGetValue (key, out value) ? value : "";
		}

		public static void SetInt (string key, int value)
		{
			Current.Strings.Remove (key);
			Current.Ints[key] = value;
			Save ();
		}

		public static void SetString (string key, string value)
		{
			Current.Ints.Remove (key);
			Current.Strings[key] = value;
			Save ();
		}

		public static bool HasKey (string key)
		{
			return Current.Ints.ContainsKey (key) || Current.Strings.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			store = Current;
			store.Ints.Clear ();
			store.Strings.Clear ();
			Save ();
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	/// <summary>The host sets what the player does: tilt, pointer and held keys.</summary>
	public static class Input
	{
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode> ();
		internal static readonly HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode> ();

		/// <summary>True only in the first frame that the key is held.</summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return heldKeys.Contains (key) && !heldLastFrame.Contains (key);
		}
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogException (Exception exception)
		{
			Console.Error.WriteLine (exception);
		}

		public static void DrawLine (Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The first active camera.</summary>
		public static Camera main {
			get {
				foreach (GameObject o in Host.objects) {
					Camera c = o.GetComponent<Camera> ();
					if (c != null && c.enabled && o.activeInHierarchy)
						return c;
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 point)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 p = transform.position;
			return new Vector3 (p.x + (point.x - Screen.width / 2f) * unit, p.y + (point.y - Screen.height / 2f) * unit, p.z + point.z);
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
