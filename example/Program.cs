// The engine's part of the game, on the stand-in of stubs/: registers the four scenes with builders
// that create each scene's objects with the real scripts of src/, wired as the Inspector wires them,
// then runs the frames and hands in a player's taps and contacts, printing what the scripts did.
// Progress is kept between runs in Application.persistentDataPath.
using System;
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Prefs Report prints on change, in this order; any other pref changes without a line.
	/// </summary>
	static readonly string[] PrefKeys = { "level", "levelButton", "Music", "Language", "StartGame", "AdsNumber", "Interstitial", "MyBanner" };
	/// <summary>
	/// Last value Report saw per key, null while the key is absent; it limits each report to prefs
	/// that moved, and on the first report every existing pref counts as moved.
	/// </summary>
	static readonly Dictionary<string, string> prefs = new Dictionary<string, string> ();
	/// <summary>
	/// Entries of Appodeal.Shown and Host.OpenedUrls already printed; Report prints from these
	/// counts to the end of each list.
	/// </summary>
	static int adsSeen, urlsSeen;
	static bool bannerSeen;

	// What the player taps and the engine touches, set by the builders.
	static Button startButton, levelsButton, backButton, tutorialButton, rightButton, pauseButton, menuButton, endButton;
	static JoystickStartMenu startMenu;
	/// <summary>
	/// Builders overwrite these on each load of their scene; a reference whose object was destroyed
	/// tests false through UnityEngine.Object's bool conversion, which the banner line and the hero
	/// loop rely on.
	/// </summary>
	static GameObject levelList, myBanner, updateBanner, hero, ground, menuMusic;
	static Text tutorialText;

	/// <summary>
	/// Plays one session: the menu and its level list, the tutorial if Start leads there, one room
	/// from key to exit, then back to the menu, reporting after each step. A load that a script
	/// asks for takes effect on a later frame, as GameTests shows, so each step runs frames before
	/// it reads the new scene.
	/// </summary>
	static void Main ()
	{
		Host.AddScene ("menu", BuildMenu);
		Host.AddScene ("instruction", BuildInstruction);
		Host.AddScene ("game", BuildGame);
		Host.AddScene ("end", BuildEnd);

		Application.LoadLevel ("menu");
		Host.Frames (3);
		Report ("Menu");
		Console.WriteLine ("  menu music " + (menuMusic.GetComponent<AudioSource> ().isPlaying ? "plays" : "is silent"));
		Console.WriteLine ("  captions: " + Caption (startMenu.ButtonStart) + " / " + Caption (startMenu.ButtonLevels));
		// A destroyed banner object tests false and prints as removed.
		Console.WriteLine ("  own banner " + (myBanner ? (myBanner.activeSelf ? "raised" : "hidden") : "removed") + ", update notice " + (updateBanner ? (updateBanner.activeSelf ? "shown" : "hidden") : "removed"));
		Tap (levelsButton, "Levels");
		ShowLevelList ();
		Tap (backButton, "Back");

		Tap (startButton, "Start");
		// Start may load the tutorial or another scene, so these taps run only in the instruction
		// scene.
		if (Application.loadedLevelName == "instruction") {
			// Per GameTests the fourth tap loads the game; tutorialText then tests false and no
			// caption prints.
			for (int i = 1; i <= 4; i++) {
				Tap (tutorialButton, "Tutorial tap " + i);
				if (tutorialText)
					Console.WriteLine ("  caption: " + tutorialText.text);
			}
		}

		// LevelSettings.level is static, set from the levelButton pref when the game scene's
		// LevelSettings starts.
		Console.WriteLine ("Level " + LevelSettings.level + ": the hero walks right");
		// MoveRight sets a run that later frames keep. At 0.1 a frame (speed 5 in frames of 0.02
		// s, per GameTests) the hero starting at x -6 comes within reach of the key at -2 after
		// about 35 frames and of the exit at 4 after about 95.
		Tap (rightButton, "Right");
		// Find sees only objects active in the hierarchy, so these belong to the one room
		// LevelSettings switched on.
		GameObject key = GameObject.Find ("Key"), exit = GameObject.Find ("Exit");
		Animation door = GameObject.Find ("Door").GetComponent<Animation> ();
		// Ends when the exit's reload destroys the hero, which then tests false, or after 500
		// frames.
		for (int frame = 0; frame < 500 && hero; frame++) {
			// The ground contact is handed in every frame, as GameTests' Controller hands it in
			// once.
			hero.SendMessage ("OnCollisionStay2D", new Collision2D (ground));
			// KeyOpenDoor switches the key off, so this fires once.
			if (key && key.activeSelf && Reached (key)) {
				key.SendMessage ("OnTriggerEnter2D", hero.GetComponent<Collider2D> ());
				Console.WriteLine ("  the hero touches the key: the door " + (door.IsPlaying (LevelSettings.doorAnimPlay) ? "opens" : "stays shut"));
			}
			// A shut door stops the hero before the exit.
			if (Reached (exit) && door.IsPlaying (LevelSettings.doorAnimPlay))
				exit.SendMessage ("OnTriggerEnter2D", hero.GetComponent<Collider2D> ());
			Host.Frame ();
		}
		Report ("The hero reached the exit");

		// The exit reloads the game for the next level and loads the end scene after the last, as
		// GameTests checks; each case has its own way back to the menu.
		if (Application.loadedLevelName == "game") {
			Console.WriteLine ("  level " + LevelSettings.level + " is up");
			Tap (pauseButton, "Pause");
			Tap (menuButton, "Pause menu: Menu");
		} else {
			Tap (endButton, "End: Menu");
		}
		Host.Frames (2);
		Tap (levelsButton, "Levels");
		ShowLevelList ();
	}

	/// <summary>
	/// Compares x only; for example, a hero at -2.45 and the key at -2 differ by 0.45, which counts
	/// as reached.
	/// </summary>
	static bool Reached (GameObject target)
	{
		return Math.Abs (hero.transform.position.x - target.transform.position.x) < 0.5f;
	}

	/// <summary>
	/// The two frames let a load the click asked for go through before the report names the scene.
	/// </summary>
	static void Tap (Button button, string what)
	{
		Host.Tap (button);
		Host.Frames (2);
		Report (what);
	}

	/// <summary>Prints the scene, the saved prefs that changed, the ads shown, the banner when it moves and the URLs opened.</summary>
	static void Report (string step)
	{
		Console.WriteLine ("== " + step + " -> scene \"" + Application.loadedLevelName + "\"");
		foreach (string key in PrefKeys) {
			// Null when absent; a non-empty string as it is; otherwise the text of GetInt.
			string value = PlayerPrefs.HasKey (key) ? (PlayerPrefs.GetString (key) != "" ? PlayerPrefs.GetString (key) : PlayerPrefs.GetInt (key).ToString ()) : null;
			string before;
			prefs.TryGetValue (key, out before);
			if (value != before)
				Console.WriteLine ("  pref " + key + " = " + value);
			prefs[key] = value;
		}
		// An interstitial is named; other ad types print as numbers.
		for (; adsSeen < Appodeal.Shown.Count; adsSeen++)
			Console.WriteLine ("  ad shown: " + (Appodeal.Shown[adsSeen] == Appodeal.INTERSTITIAL ? "interstitial" : Appodeal.Shown[adsSeen].ToString ()));
		// The assignment inside the test stores the new state, so each change prints once.
		if (Appodeal.BannerUp != bannerSeen)
			Console.WriteLine ("  banner " + ((bannerSeen = Appodeal.BannerUp) ? "raised" : "hidden"));
		for (; urlsSeen < Host.OpenedUrls.Count; urlsSeen++)
			Console.WriteLine ("  URL opened: " + Host.OpenedUrls[urlsSeen]);
	}

	/// <summary>
	/// Each child of the Spacer is one level entry; locked means its Button is not interactable.
	/// </summary>
	static void ShowLevelList ()
	{
		foreach (Transform item in ItemsOf (levelList.transform)) {
			LevelButton entry = item.GetComponent<LevelButton> ();
			bool open = item.GetComponent<Button> ().interactable;
			Console.WriteLine ("  level " + entry.LevelText.text + (open ? " open" : " locked"));
		}
	}

	static IEnumerable<Transform> ItemsOf (Transform parent)
	{
		for (int i = 0; i < parent.childCount; i++)
			yield return parent.GetChild (i);
	}

	/// <summary>
	/// Relies on MakeButton's layout, which puts the caption Text on the first child.
	/// </summary>
	static string Caption (Button button)
	{
		return button.transform.GetChild (0).GetComponent<Text> ().text;
	}

	// --- builders: the objects each scene holds ---

	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		if (parent != null)
			o.transform.SetParent (parent.transform, false);
		o.SetActive (active);
		return o;
	}

	/// <summary>A button with its caption on the first child.</summary>
	static Button MakeButton (string name, GameObject parent, Action click)
	{
		// The caption child also carries an Image, which ButtonsMenuPause reads as the music icon
		// (see GameTests).
		GameObject o = Obj (name, parent);
		o.AddComponent<Image> ();
		GameObject caption = Obj ("Text", o);
		caption.AddComponent<Image> ();
		caption.AddComponent<Text> ();
		Button button = o.AddComponent<Button> ();
		// Wrapped because onClick takes a UnityAction; a null click adds no listener.
		if (click != null)
			button.onClick.AddListener (() => click ());
		return button;
	}

	static void Common ()
	{
		// Every scene gets a camera, which builders read through Camera.main, and the ButtonAudio
		// click source.
		Obj ("Main Camera").AddComponent<Camera> ();
		GameObject click = Obj ("ButtonAudio");
		click.AddComponent<AudioSource> ();
		click.AddComponent<ButtonAudioSource> ();
	}

	static void BuildMenu ()
	{
		Common ();
		Camera.main.gameObject.AddComponent<CameraDestroyGameAudio> ();

		GameObject canvas = Obj ("CanvasMenu");
		MenuSettings settings = canvas.AddComponent<MenuSettings> ();
		settings.Key = Obj ("Key", canvas, false);
		GameObject levels = Obj ("CanvasLevels", null, false);
		CanvasMenuLevelsActive switcher = canvas.AddComponent<CanvasMenuLevelsActive> ();
		switcher.CanvasMenu = canvas;
		switcher.CanvasLevels = levels;
		switcher.BlackFon = Obj ("BlackFon", null, false);
		// After the canvas, so that MenuSettings has stored the first Music pref when MenuAudio starts.
		menuMusic = Obj ("MenuAudio");
		menuMusic.AddComponent<AudioSource> ();
		menuMusic.AddComponent<MenuAudio> ();

		startMenu = canvas.AddComponent<JoystickStartMenu> ();
		startButton = startMenu.ButtonStart = MakeButton ("ButtonStart", canvas, settings.ToStart);
		levelsButton = startMenu.ButtonLevels = MakeButton ("ButtonLevels", canvas, switcher.MenuToLevels);
		canvas.AddComponent<LangSystem> ().StartMenu = startMenu;

		ValueForLevelMenu pages = levels.AddComponent<ValueForLevelMenu> ();
		pages.ButtonLeft = MakeButton ("ButtonLeft", levels, null);
		pages.ButtonRight = MakeButton ("ButtonRight", levels, null);
		pages.ButtonRight.transform.GetChild (0).name = "Image";
		GameObject panel = Obj ("LevelPanel", levels);
		switcher.ValueForLevelMenu = pages;
		switcher.LevelPanel = panel;
		switcher.Point_1 = Obj ("Point_1", levels);
		backButton = MakeButton ("ButtonMenu", levels, switcher.LevelsToMenu);
		levelList = Obj ("Spacer", panel);
		LevelManager manager = levels.AddComponent<LevelManager> ();
		manager.Spacer = levelList.transform;
		manager.LevelList = new LevelManager.Level[] { new LevelManager.Level (), new LevelManager.Level (), new LevelManager.Level () };
		// Built without a parent or listener, then handed to Host.MakePrefab as LevelManager's
		// levelButton.
		Button prefab = MakeButton ("LevelButton", null, null);
		LevelButton entry = prefab.gameObject.AddComponent<LevelButton> ();
		entry.LevelText = prefab.transform.GetChild (0).GetComponent<Text> ();
		entry.Locked = Obj ("Locked", prefab.gameObject);
		manager.levelButton = Host.MakePrefab (prefab.gameObject);

		Obj ("QueryAdsNumber").AddComponent<QueryAdsNumber> ();
		myBanner = Obj ("MyBanner", canvas, false);
		Obj ("Close", myBanner).AddComponent<Button> ();
		Obj ("Picture", myBanner).AddComponent<Image> ();
		Obj ("QueryBanner").AddComponent<QueryBanner> ().MyBanner = myBanner;
		QueryUpdate update = Obj ("QueryUpdate").AddComponent<QueryUpdate> ();
		updateBanner = update.UpdateBanner = Obj ("UpdateBanner", canvas, false);
		update.UpdateNoticeLevelMenu = Obj ("UpdateNoticeLevelMenu", canvas, false);
		update.UpdateNoticeRight = Obj ("UpdateNoticeRight", levels, false);
	}

	static void BuildInstruction ()
	{
		Common ();
		GameObject canvas = Obj ("CanvasInstruction");
		LanguageInstruction tutorial = canvas.AddComponent<LanguageInstruction> ();
		tutorial.Left = Obj ("Left", canvas).AddComponent<Image> ();
		tutorial.Right = Obj ("Right", canvas).AddComponent<Image> ();
		tutorial.Jump = Obj ("Jump", canvas).AddComponent<Image> ();
		tutorial.Help = Obj ("Help", canvas).AddComponent<Image> ();
		tutorial.Pause = Obj ("Pause", canvas).AddComponent<Image> ();
		GameObject chel = Obj ("Chel", canvas);
		chel.AddComponent<Image> ();
		// Every object carries a RectTransform in the engine stubs, so this finds one on a plain
		// object.
		tutorial.Chel = chel.GetComponent<RectTransform> ();
		GameObject pointer = Obj ("Pointer", canvas);
		pointer.AddComponent<Animation> ();
		tutorial.Pointer = pointer.GetComponent<RectTransform> ();
		tutorial.Directions = Obj ("Directions", canvas).GetComponent<RectTransform> ();
		tutorial.UpPosition = Obj ("UpPosition", canvas).GetComponent<RectTransform> ();
		tutorial.DownPosition = Obj ("DownPosition", canvas).GetComponent<RectTransform> ();
		tutorialButton = MakeButton ("Next", canvas, tutorial.Click);
		tutorialText = tutorial.TextInstructions = tutorialButton.transform.GetChild (0).GetComponent<Text> ();
	}

	static void BuildGame ()
	{
		Common ();
		GameObject music = Obj ("GameAudioSource");
		music.AddComponent<AudioSource> ();
		music.AddComponent<GameAudio> ();

		hero = Obj ("Hero");
		hero.tag = "Player";
		hero.transform.position = new Vector3 (-6, 0, 0);
		hero.AddComponent<Rigidbody2D> ().gravityScale = 0;
		hero.AddComponent<Animator> ();
		hero.AddComponent<BoxCollider2D> ().size = new Vector2 (0.5f, 0.5f);
		PlayerController controller = hero.AddComponent<PlayerController> ();
		// Per GameTests these give a run speed of 5 and a jump speed of 8, a fiftieth of each
		// value.
		controller.speedRun = 250;
		controller.jumpImpulse = 400;
		ground = Obj ("Ground");
		ground.tag = "Ground";
		// At 40 by 1 and centred at y -0.9, the ground spans x -20 to 20 with its top at -0.4,
		// under the whole walk.
		ground.transform.position = new Vector3 (0, -0.9f, 0);
		ground.AddComponent<BoxCollider2D> ().size = new Vector2 (40, 1);
		Camera.main.gameObject.AddComponent<CameraAspectRatioFitter> ();
		Camera.main.gameObject.AddComponent<CameraToPlayer> ().Player = hero;

		GameObject flash = Obj ("Flash");
		flash.AddComponent<AudioSource> ();
		flash.AddComponent<Flash> ();
		GameObject body = Obj ("PlayerDeath");
		body.AddComponent<SpriteRenderer> ();
		body.AddComponent<PlayerDeath> ();

		LevelSettings level = Obj ("LevelSettings").AddComponent<LevelSettings> ();
		level.Player = controller;
		level.DeathBody = Host.MakePrefab (body);
		level.Levels = new GameObject[3];
		GameObject[] answers = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Every level here is one room: a key, the door it opens and the exit behind it.
			GameObject room = level.Levels[i] = Obj ("Level " + (i + 1), null, false);
			GameObject door = Obj ("Door", room);
			door.AddComponent<Animation> ();
			// Door at 3 with the exit at 4 behind it, and the key at -2 on the way from -6.
			door.transform.position = new Vector3 (3, 0, 0);
			GameObject key = Obj ("Key", room);
			key.transform.position = new Vector3 (-2, 0, 0);
			key.AddComponent<SpriteRenderer> ();
			KeyOpenDoor opener = key.AddComponent<KeyOpenDoor> ();
			opener.Door = door;
			opener.Flash = flash;
			GameObject exit = Obj ("Exit", room);
			exit.transform.position = new Vector3 (4, 0, 0);
			exit.AddComponent<ExitToNextLevel> ();
			// Hidden answers; ButtonHelp shows the current level's answer after a finished video.
			answers[i] = Obj ("Answer " + (i + 1), room, false);
		}
		Host.MakePrefab (flash);

		GameObject ads = Obj ("Ads");
		ButtonHelp help = ads.AddComponent<ButtonHelp> ();
		help.Answers = answers;
		ads.AddComponent<Ads> ().ButtonHelp = help;

		GameObject joystick = Obj ("Joystick");
		rightButton = MakeButton ("Button_Right", joystick, controller.MoveRight);
		MakeButton ("Help", joystick, help.Click);
		// Starts hidden; EnabledPauseMenu shows it and hides the Joystick.
		GameObject pause = Obj ("Pause", null, false);
		ButtonsMenuPause menu = pause.AddComponent<ButtonsMenuPause> ();
		pauseButton = MakeButton ("ButtonPause", joystick, menu.EnabledPauseMenu);
		menu.Pause = pause;
		menu.Joystick = joystick;
		menu.PauseAnimat = pause.AddComponent<Animator> ();
		menu.PauseBackGround = Obj ("PauseBackGround", null, false);
		menu.ButtonMusic = MakeButton ("ButtonMusic", pause, menu.MusicOnOff);
		menuButton = MakeButton ("ButtonMenu", pause, menu.OnStartMenu);
	}

	static void BuildEnd ()
	{
		Common ();
		// The end button's click goes to EndToMenu.ToMenu, which loads the menu.
		endButton = MakeButton ("ButtonMenu", null, Obj ("End").AddComponent<EndToMenu> ().ToMenu);
	}
}
