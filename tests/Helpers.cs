using System;
using System.IO;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A fresh engine for each test, and the objects a scene holds, wired as the Inspector wires them.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest ()
	{
		Host.Reset ();
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), "game-tests");
		PlayerPrefs.DeleteAll ();
		Appodeal.Reset ();
		AndroidJavaObject.Calls.Clear ();
		Input.heldKeys.Clear ();
		Input.acceleration = Vector3.zero;
		GameAudio.muze = false;
		LevelSettings.level = 1;
		LevelSettings.deadPlayer = false;
		Ads.quantityInterstitial = 0;
		Screen.width = 1080;
		Screen.height = 1920;
	}

	public void Dispose ()
	{
		Host.Reset ();
	}

	protected static T Add<T> (string name = "obj") where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	protected static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform, false);
		return child;
	}

	/// <summary>A button whose first child, "Image", holds its icon and caption.</summary>
	protected static Button MakeButton (string name = "Button")
	{
		Button button = Add<Button> (name);
		button.gameObject.AddComponent<Image> ();
		GameObject icon = Child (button.gameObject, "Image");
		icon.AddComponent<Image> ();
		icon.AddComponent<Text> ();
		return button;
	}

	/// <summary>The shared click sound, started.</summary>
	protected static AudioSource ClickSound ()
	{
		AudioSource source = Add<ButtonAudioSource> ("ButtonAudio").gameObject.AddComponent<AudioSource> ();
		Host.Frame ();
		return source;
	}

	/// <summary>Registers scenes whose builders create nothing, and loads the first.</summary>
	protected static void Scenes (params string[] names)
	{
		foreach (string name in names)
			Host.AddScene (name, () => { });
		Application.LoadLevel (names[0]);
		Host.Frame ();
	}

	protected static GameObject Hero ()
	{
		GameObject hero = new GameObject ("Hero");
		hero.tag = "Player";
		hero.AddComponent<Rigidbody2D> ().gravityScale = 0;
		hero.AddComponent<BoxCollider2D> ().size = new Vector2 (0.5f, 0.5f);
		hero.AddComponent<Animator> ();
		return hero;
	}

	protected static GameObject Prefab (string name)
	{
		GameObject prefab = new GameObject (name);
		prefab.AddComponent<SpriteRenderer> ();
		prefab.AddComponent<AudioSource> ();
		return Host.MakePrefab (prefab);
	}
}
