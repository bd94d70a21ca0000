/*
 * xUnit checks of the game's scripts, each building only the objects one script uses with the
 * helpers inherited from GameTest (Scenes, Add, Hero, Prefab, Child, MakeButton, ClickSound) and
 * then driving it by calling its public methods or sending it the engine messages a tap or contact
 * brings. Setup goes mostly through PlayerPrefs and static fields such as LevelSettings.level and
 * Input.acceleration. Host.Frame runs one frame of 0.02 seconds, and the expected numbers build on
 * that: a speed of 5 moves 0.1 in a frame. Results are read back from transforms, prefs, the
 * animation playing, the scene loaded, Appodeal.Shown and AndroidJavaObject.Calls.
 */
using System.IO;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : GameTest
{
	[Fact]
	public void TutorialHighlightsThreeButtonsThenLoadsTheGame ()
	{
		Scenes ("instruction", "game");
		PlayerPrefs.SetString ("Language", "EN");
		LanguageInstruction tutorial = Add<LanguageInstruction> ();
		tutorial.Left = Add<Image> ();
		tutorial.Right = Add<Image> ();
		tutorial.Jump = Add<Image> ();
		tutorial.Help = Add<Image> ();
		tutorial.Pause = Add<Image> ();
		// Jump starts faded to alpha 0.2, so the alpha of 255 it shows afterwards must come from
		// the first click.
		tutorial.Jump.color = new Color (1, 1, 1, 0.2f);
		tutorial.Chel = Add<Image> ("Chel").GetComponent<RectTransform> ();
		tutorial.Pointer = Add<Animation> ("Pointer").GetComponent<RectTransform> ();
		tutorial.Directions = new GameObject ("Directions").GetComponent<RectTransform> ();
		tutorial.UpPosition = new GameObject ("Up").GetComponent<RectTransform> ();
		tutorial.DownPosition = new GameObject ("Down").GetComponent<RectTransform> ();
		tutorial.TextInstructions = Add<Text> ();
		tutorial.fontEN = new Font ();
		Host.Frame ();
		Assert.Equal ("Control", tutorial.TextInstructions.text);
		Assert.Same (tutorial.fontEN, tutorial.TextInstructions.font);

		tutorial.Click ();
		Assert.Equal ("Jump", tutorial.TextInstructions.text);
		Assert.Equal (255, tutorial.Jump.color.a);
		Assert.Equal (0.2f, tutorial.Left.color.a);
		Assert.Equal (-1, tutorial.Chel.localScale.x);
		tutorial.Click ();
		Assert.Equal ("Pause", tutorial.TextInstructions.text);
		tutorial.Click ();
		Assert.Equal ("Help", tutorial.TextInstructions.text);
		Assert.Equal (255, tutorial.Help.color.a);
		Assert.True (tutorial.Pointer.GetComponent<Animation> ().IsPlaying ("PointerLeftUp"));
		Assert.Equal ("instruction", Application.loadedLevelName);
		tutorial.Click ();
		Host.Frame ();
		Assert.Equal ("game", Application.loadedLevelName);
	}

	/// <summary>
	/// Builds three inactive rooms, a hero with PlayerController and a PlayerDeath template;
	/// levelButton picks the room LevelSettings shows, so 2 switches on Levels[1].
	/// </summary>
	static LevelSettings Level (int levelButton)
	{
		PlayerPrefs.SetInt ("levelButton", levelButton);
		LevelSettings settings = Add<LevelSettings> ("LevelSettings");
		settings.Levels = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			settings.Levels[i] = new GameObject ("Level " + (i + 1));
			settings.Levels[i].SetActive (false);
		}
		settings.Player = Hero ().AddComponent<PlayerController> ();
		settings.DeathBody = Prefab ("PlayerDeath");
		settings.DeathBody.AddComponent<PlayerDeath> ();
		return settings;
	}

	/// <summary>
	/// The frame lets the fitter size the camera and the follower move it to the hero.
	/// </summary>
	static Camera GameCamera (LevelSettings settings)
	{
		Camera camera = Add<Camera> ("Main Camera");
		camera.gameObject.AddComponent<CameraAspectRatioFitter> ();
		camera.gameObject.AddComponent<CameraToPlayer> ().Player = settings.Player.gameObject;
		Host.Frame ();
		return camera;
	}

	[Fact]
	public void LevelStartShowsTheChosenLevelAndFitsTheCamera ()
	{
		Scenes ("game");
		LevelSettings settings = Level (2);
		settings.Player.transform.position = new Vector3 (5, 1, 0);
		Camera camera = GameCamera (settings);
		// maxLevel is 3 with three rooms. The expected size is 4.25 × 1920 / 1080 ≈ 7.556, and the
		// camera takes the hero's x and y with z -10.
		Assert.Equal (2, LevelSettings.level);
		Assert.Equal (3, LevelSettings.maxLevel);
		Assert.True (settings.Levels[1].activeSelf);
		Assert.False (settings.Levels[0].activeSelf);
		Assert.Equal (4.25f * 1920 / 1080, camera.orthographicSize, 3);
		Assert.True (camera.transform.position == new Vector3 (5, 1, -10));
	}

	[Theory]
	[InlineData (9, 4)]
	[InlineData (17, 30)]
	public void Camera_Levels9And17HaveTheirOwnSize (int level, float size)
	{
		Scenes ("game");
		Camera camera = GameCamera (Level (level > 3 ? 3 : level));
		LevelSettings.level = level;
		camera.gameObject.AddComponent<CameraAspectRatioFitter> ();
		Host.Frame ();
		Assert.Equal (size / 2 * 1920 / 1080, camera.orthographicSize, 3);
	}

	/// <summary>
	/// The ground is 20 wide with its top at -0.4; after the start frame, one OnCollisionStay2D
	/// marks the hero grounded.
	/// </summary>
	static PlayerController Controller (out GameObject ground)
	{
		ground = new GameObject ("Ground");
		ground.tag = "Ground";
		ground.transform.position = new Vector3 (0, -0.9f, 0);
		ground.AddComponent<BoxCollider2D> ().size = new Vector2 (20, 1);
		PlayerController player = Hero ().AddComponent<PlayerController> ();
		player.speedRun = 250;
		player.jumpImpulse = 400;
		Host.Frame ();
		player.SendMessage ("OnCollisionStay2D", new Collision2D (ground));
		return player;
	}

	[Fact]
	public void HeroRunsAndJumpsFromTheGround ()
	{
		GameObject ground;
		PlayerController player = Controller (out ground);
		Assert.True (player.isGround);
		player.MoveRight ();
		Host.Frame ();
		Assert.Equal (5, player.Rigidbody.velocity.x, 3);
		Assert.Equal (0.1f, player.transform.position.x, 3);
		Assert.True (player.AnimatorPers.GetBool ("Pers_Run"));

		ClickPlayerToJump click = Add<ClickPlayerToJump> ();
		click.PlayerController = player;
		click.SendMessage ("OnMouseDown");
		Host.Frame ();
		Assert.False (player.isGround);
		Assert.Equal (8, player.Rigidbody.velocity.y, 3);
		Assert.True (player.AnimatorPers.GetBool ("Pers_Jump"));

		player.MoveLeft ();
		Assert.Equal (-1, player.transform.localScale.x);
		player.MoveStop ();
		Assert.Equal (0, player.move);
		player.MoveJupmsss ();
		Host.Frame ();
		Assert.Equal (16, player.Rigidbody.velocity.y, 3);
	}

	[Fact]
	public void MoveJump_NeedsGroundAndTwoJumpSpendsCountJump ()
	{
		GameObject ground;
		PlayerController player = Controller (out ground);
		player.twoJump = true;
		player.countJump = 1;
		player.MoveJump ();
		Host.Frame ();
		Assert.Equal (0, player.countJump);
		Assert.Equal (8, player.Rigidbody.velocity.y, 3);

		player.Rigidbody.velocity = Vector2.zero;
		player.MoveJump ();
		Host.Frame ();
		Assert.Equal (0, player.Rigidbody.velocity.y, 3);

		player.isGround = true;
		player.MoveJump ();
		Host.Frame ();
		Assert.Equal (0, player.Rigidbody.velocity.y, 3);
		Assert.False (player.isGround);
	}

	[Fact]
	public void Gravity_FlipsOnGroundContactAndFallSpeedIsHeld ()
	{
		GameObject ground;
		PlayerController player = Controller (out ground);
		player.gravityUpDown = true;
		player.Rigidbody.gravityScale = 1;
		player.SendMessage ("OnCollisionEnter2D", new Collision2D (ground));
		Assert.Equal (-1, player.Rigidbody.gravityScale);
		Assert.Equal (-1, player.transform.localScale.y);
		Assert.Equal (8, player.velocityY);
		player.MoveGravity ();

		player.Rigidbody.velocity = new Vector2 (0, -12);
		Host.Frame ();
		Assert.Equal (-8 - 9.81f * 0.02f, player.Rigidbody.velocity.y, 3);
		player.SendMessage ("OnCollisionExit2D", new Collision2D (ground));
		Assert.False (player.isGround);
	}

	/// <summary>
	/// The key scripts share public fields named Door and Flash but no common type, so the fields
	/// are set by reflection; Flash gets a prefab.
	/// </summary>
	static Animation KeyDoor<T> (out T key) where T : MonoBehaviour, new()
	{
		Animation door = Add<Animation> ("Door");
		key = Add<T> ("Key");
		key.gameObject.AddComponent<SpriteRenderer> ();
		typeof (T).GetField ("Door").SetValue (key, door.gameObject);
		typeof (T).GetField ("Flash").SetValue (key, Prefab ("Flash"));
		return door;
	}

	[Fact]
	public void KeyOpensTheDoor ()
	{
		GameObject hero = Hero ();
		KeyOpenDoor key;
		Animation door = KeyDoor (out key);
		door.gameObject.SetActive (false);
		key.SendMessage ("OnTriggerEnter2D", hero.GetComponent<Collider2D> ());
		Assert.True (door.gameObject.activeSelf);
		Assert.True (door.IsPlaying (LevelSettings.doorAnimPlay));
		Assert.NotNull (GameObject.Find ("Flash"));
		Assert.False (key.gameObject.activeSelf);
		Assert.False (key.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void KeyPieces_EachOpenTheirDoorOrKey ()
	{
		GameObject hero = Hero ();
		Collision2D push = new Collision2D (hero);
		KeyActiveWalls walls;
		Animation door = KeyDoor (out walls);
		walls.WallLeft = new GameObject ("WallLeft");
		walls.WallRight = new GameObject ("WallRight");
		walls.WallLeft.SetActive (false);
		walls.SendMessage ("OnTriggerEnter2D", hero.GetComponent<Collider2D> ());
		Assert.True (walls.WallLeft.activeSelf);
		Assert.True (door.IsPlaying (LevelSettings.doorAnimPlay));

		KeyAcceleration tilt;
		door = KeyDoor (out tilt);
		tilt.gameObject.AddComponent<Rigidbody2D> ().gravityScale = 0;
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		Host.Frame ();
		Assert.Equal (1, tilt.GetComponent<Rigidbody2D> ().velocity.x, 3);
		tilt.SendMessage ("OnCollisionEnter2D", push);
		Assert.True (door.IsPlaying (LevelSettings.doorAnimPlay));
		Assert.False (tilt.gameObject.activeSelf);

		KeyTouch touch;
		door = KeyDoor (out touch);
		door.gameObject.SetActive (false);
		touch.SendMessage ("OnMouseDown");
		Assert.True (door.IsPlaying (LevelSettings.doorAnimPlay));

		KeyToKey toKey = Add<KeyToKey> ();
		toKey.Flash = Prefab ("Flash");
		toKey.Key = new GameObject ("Chest");
		GameObject inside = Child (toKey.Key, "Inside");
		inside.SetActive (false);
		toKey.SendMessage ("OnTriggerEnter2D", hero.GetComponent<Collider2D> ());
		Assert.True (inside.activeSelf);
		Assert.False (toKey.gameObject.activeSelf);

		KeyDestroy plain = Add<KeyDestroy> ();
		plain.Flash = toKey.Flash;
		plain.SendMessage ("OnTriggerEnter2D", hero.GetComponent<Collider2D> ());
		Assert.False (plain.gameObject.activeSelf);

		KeyPosDestroy gone = Add<KeyPosDestroy> ();
		gone.SendMessage ("OnCollisionEnter2D", push);
		ClickDoorOpen handle = Child (door.gameObject, "Handle").AddComponent<ClickDoorOpen> ();
		// The handle opens the door even while another clip plays.
		door.Play ("Idle");
		handle.SendMessage ("OnMouseDown");
		Assert.True (door.IsPlaying (LevelSettings.doorAnimPlay));
		Host.Frame ();
		Assert.False (gone);
	}

	[Fact]
	public void Doors_OpenAfterThreeSecondsOfPushingOrTheThirdTapOnEachStartOfTheLevel ()
	{
		Host.AddScene ("game", () => Level (1));
		for (int start = 0; start < 2; start++) {
			Application.LoadLevel ("game");
			Host.Frame ();
			GameObject hero = GameObject.Find ("Hero");
			Animation door = Add<Animation> ("Door");
			DoorBoom3 boom = Child (door.gameObject, "Boom").AddComponent<DoorBoom3> ();
			boom.SendMessage ("OnCollisionEnter2D", new Collision2D (hero));
			hero.GetComponent<PlayerController> ().MoveRight ();
			for (int i = 0; i < 140; i++)
				boom.SendMessage ("OnCollisionStay2D", new Collision2D (hero));
			Assert.False (door.IsPlaying (LevelSettings.doorAnimPlay));
			for (int i = 0; i < 20; i++)
				boom.SendMessage ("OnCollisionStay2D", new Collision2D (hero));
			Assert.True (door.IsPlaying (LevelSettings.doorAnimPlay));

			door = Add<Animation> ("Door2");
			TapTapOpenDoor tap = Child (door.gameObject, "Tap").AddComponent<TapTapOpenDoor> ();
			tap.SendMessage ("OnMouseDown");
			tap.SendMessage ("OnMouseDown");
			Assert.False (door.IsPlaying (LevelSettings.doorAnimPlay));
			tap.SendMessage ("OnMouseDown");
			Assert.True (door.IsPlaying (LevelSettings.doorAnimPlay));
		}

		// Once the door plays Closed, a tap leaves it closed.
		TextCloseDoor text = Add<TextCloseDoor> ();
		text.Door = Add<Animation> ("Door3").gameObject;
		text.SendMessage ("OnMouseDown");
		text.Door.GetComponent<Animation> ().Play ("Closed");
		text.SendMessage ("OnMouseDown");
		Assert.True (text.Door.GetComponent<Animation> ().IsPlaying ("Closed"));
	}

	[Fact]
	public void Flash_SoundsWithMusicOnAndRemovesItself ()
	{
		PlayerPrefs.SetString ("Music", "On");
		Flash flash = Add<Flash> ();
		flash.gameObject.AddComponent<AudioSource> ();
		Host.Frame ();
		Assert.True (flash.GetComponent<AudioSource> ().isPlaying);
		flash.DestroyFlash ();
		Host.Frame ();
		Assert.False (flash);
	}

	[Fact]
	public void DeathShowsTheDyingBodyAndRestartsTheLevel ()
	{
		Host.AddScene ("game", () => Level (1));
		Application.LoadLevel ("game");
		Host.Frame ();
		GameObject hero = GameObject.Find ("Hero");
		hero.transform.position = new Vector3 (2, 0, 0);
		KeyDeath trap = Add<KeyDeath> ();
		trap.Flash = Prefab ("Flash");
		trap.SendMessage ("OnTriggerEnter2D", hero.GetComponent<Collider2D> ());
		Host.Frame ();
		Assert.Equal (2, GameObject.Find ("PlayerDeath").transform.position.x);
		Assert.False (hero.activeSelf);
		Host.Frames (60);
		Assert.False (hero);
		Assert.True (GameObject.Find ("Hero").activeSelf);
		Assert.False (LevelSettings.deadPlayer);
	}

	[Fact]
	public void Hazards_TiltSpinesShrinkingAndWallsEndTheRun ()
	{
		Scenes ("game");
		LevelSettings settings = Level (1);
		GameObject spine = new GameObject ("Spine");
		spine.tag = "Spine";
		settings.Player.SendMessage ("OnTriggerEnter2D", spine.AddComponent<BoxCollider2D> ());
		settings.Player.SendMessage ("OnTriggerEnter2D", spine.GetComponent<Collider2D> ());
		Host.Frame ();
		Assert.NotNull (GameObject.Find ("PlayerDeath"));
		Assert.False (settings.Player.gameObject.activeSelf);

		PlayerAcceleration tilt = Hero ().AddComponent<PlayerAcceleration> ();
		Input.acceleration = new Vector3 (0, -0.5f, 0);
		Host.Frame ();
		Assert.Equal (-1, tilt.GetComponent<Rigidbody2D> ().velocity.y, 3);
		tilt.SendMessage ("OnTriggerEnter2D", spine.GetComponent<Collider2D> ());
		Assert.True (LevelSettings.deadPlayer);

		LevelSettings.deadPlayer = false;
		SizePlayer size = Add<SizePlayer> ();
		size.transform.localScale = new Vector3 (1, 0.0005f, 1);
		Host.Frame ();
		Assert.True (LevelSettings.deadPlayer);

		DirectionWall left = Add<DirectionWall> ("WallSpinesLeft");
		DirectionWall right = Add<DirectionWall> ("WallSpinesRight");
		Host.Frame ();
		Assert.Equal (LevelSettings.speedWall * 0.02f, left.transform.position.x, 4);
		Assert.Equal (-LevelSettings.speedWall * 0.02f, right.transform.position.x, 4);
	}

	[Fact]
	public void TeleportMovesTheHeroToItsHeight ()
	{
		GameObject hero = Hero ();
		hero.transform.position = new Vector3 (3, 0, 0);
		Teleport teleport = Add<Teleport> ();
		teleport.playerToTeleport = new GameObject ("Point");
		teleport.playerToTeleport.transform.position = new Vector3 (-5, 7, 0);
		teleport.SendMessage ("OnTriggerEnter2D", hero.GetComponent<Collider2D> ());
		Assert.True (hero.transform.position == new Vector3 (3, 7, 0));
	}

	[Fact]
	public void LevelPieces_DragScratchFadeAndCopy ()
	{
		Camera camera = Add<Camera> ("Main Camera");
		DragAndDrop drag = Add<DragAndDrop> ();
		Input.mousePosition = new Vector3 (1080, 960, 0);
		drag.SendMessage ("OnMouseDown");
		Host.Frame ();
		Assert.Equal (540 * 10f / 1920, drag.transform.position.x, 3);
		drag.SendMessage ("OnMouseUp");
		Input.mousePosition = Vector3.zero;
		Host.Frame ();
		Assert.Equal (540 * 10f / 1920, drag.transform.position.x, 3);

		Scratch scratch = Add<Scratch> ();
		scratch.SendMessage ("OnMouseEnter");
		PlayerSteals steals = Hero ().AddComponent<PlayerSteals> ();
		steals.gameObject.AddComponent<SpriteRenderer> ();
		steals.GetComponent<Rigidbody2D> ().velocity = new Vector2 (1, 0);
		CastleDestroy castle = Add<CastleDestroy> ();
		castle.gameObject.AddComponent<SpriteRenderer> ();
		Host.Frames (2);
		Assert.False (scratch);
		Assert.Equal (1 - 0.02f, steals.GetComponent<SpriteRenderer> ().color.a, 3);
		Assert.Equal (1 - 0.02f, castle.GetComponent<SpriteRenderer> ().color.a, 3);
		Host.Frames (110);
		Assert.False (castle);
		Assert.False (steals);

		// CastleCopy's sound follows MusicOn and MusicOff. Copy makes a PlayerCopy at the point's
		// height of 4 that plays its sound; once it touches Ground, it is removed between 161 and
		// 170 frames later (3.2 to 3.4 s).
		PlayerPrefs.SetString ("Music", "On");
		CastleCopy copy = Add<CastleCopy> ();
		copy.gameObject.AddComponent<AudioSource> ();
		copy.CastlePoint = new GameObject ("CastlePoint");
		copy.CastlePoint.transform.position = new Vector3 (0, 4, 0);
		copy.Castle = Prefab ("PlayerCopy");
		copy.Castle.AddComponent<PlayerCopy> ();
		copy.MusicOn ();
		Assert.True (copy.GetComponent<AudioSource> ().isPlaying);
		copy.MusicOff ();
		Assert.False (copy.GetComponent<AudioSource> ().isPlaying);
		copy.Copy ();
		Host.Frame ();
		GameObject made = GameObject.Find ("PlayerCopy");
		Assert.Equal (4, made.transform.position.y);
		Assert.True (made.GetComponent<AudioSource> ().isPlaying);
		GameObject ground = new GameObject ("Ground");
		ground.tag = "Ground";
		made.SendMessage ("OnTriggerEnter2D", ground.AddComponent<BoxCollider2D> ());
		Host.Frames (160);
		Assert.NotNull (GameObject.Find ("PlayerCopy"));
		Host.Frames (10);
		Assert.Null (GameObject.Find ("PlayerCopy"));
	}

	/// <summary>
	/// Sets the current, saved and chosen levels, starts Ads, then walks a hero into the exit and
	/// runs the frame in which any load goes through.
	/// </summary>
	static ExitToNextLevel Exit (int level, int saved, int chosen)
	{
		Scenes ("game", "end", "menu");
		LevelSettings.level = level;
		LevelSettings.maxLevel = 3;
		PlayerPrefs.SetInt ("level", saved);
		PlayerPrefs.SetInt ("levelButton", chosen);
		new GameObject ("Ads").AddComponent<Ads> ();
		Host.Frame ();
		ExitToNextLevel exit = Add<ExitToNextLevel> ("Exit");
		exit.SendMessage ("OnTriggerEnter2D", Hero ().GetComponent<Collider2D> ());
		Host.Frame ();
		return exit;
	}

	[Fact]
	public void LevelExitSavesProgressShowsTheAdAndReloads ()
	{
		ExitToNextLevel exit = Exit (1, 1, 1);
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
		Assert.Equal (2, PlayerPrefs.GetInt ("levelButton"));
		Assert.Equal (Appodeal.INTERSTITIAL, Assert.Single (Appodeal.Shown));
		Assert.Equal (0, PlayerPrefs.GetInt ("Interstitial"));
		Assert.False (exit);
		Assert.Equal ("game", Application.loadedLevelName);

		Add<EndToMenu> ().ToMenu ();
		Host.Frame ();
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelExit_CountsTowardTheAdReplaysMoveOnlyLevelButtonAndTheLastLevelEnds ()
	{
		PlayerPrefs.SetInt ("AdsNumber", 3);
		PlayerPrefs.SetInt ("Interstitial", 2);
		Exit (1, 3, 1);
		Assert.Equal (3, PlayerPrefs.GetInt ("Interstitial"));
		Assert.Empty (Appodeal.Shown);
		Assert.Equal (3, PlayerPrefs.GetInt ("level"));
		Assert.Equal (2, PlayerPrefs.GetInt ("levelButton"));

		Exit (3, 3, 3);
		Assert.Equal ("end", Application.loadedLevelName);
		Assert.Equal (3, PlayerPrefs.GetInt ("level"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Interstitial"));
	}

	/// <summary>
	/// Wires a pause menu on its own object with a music button, two icons and a Door.
	/// </summary>
	ButtonsMenuPause Pause (GameObject music)
	{
		ClickSound ();
		ButtonsMenuPause pause = Add<ButtonsMenuPause> ("Pause");
		pause.Pause = pause.gameObject;
		pause.Joystick = new GameObject ("Joystick");
		pause.PauseBackGround = new GameObject ("PauseBackGround");
		pause.PauseAnimat = pause.gameObject.AddComponent<Animator> ();
		pause.ButtonMusic = MakeButton ("Music");
		pause.MusicOn = new Sprite ();
		pause.MusicOff = new Sprite ();
		pause.Door = Add<Animation> ("Door").gameObject;
		Host.Frame ();
		return pause;
	}

	[Fact]
	public void PauseMenuButtons ()
	{
		Scenes ("game", "menu");
		PlayerPrefs.SetString ("Music", "On");
		AudioSource music = Add<AudioSource> ("GameAudioSource");
		ButtonsMenuPause pause = Pause (music.gameObject);
		Image icon = pause.ButtonMusic.transform.GetChild (0).GetComponent<Image> ();
		Assert.Same (pause.MusicOn, icon.sprite);

		LevelSettings.level = 28;
		pause.MusicOnOff ();
		Assert.Equal ("Off", PlayerPrefs.GetString ("Music"));
		Assert.False (music.enabled);
		Assert.Same (pause.MusicOff, icon.sprite);
		Assert.True (pause.Door.GetComponent<Animation> ().IsPlaying (LevelSettings.doorAnimPlay));
		pause.MusicOnOff ();
		Assert.True (music.enabled);
		Assert.True (pause.Door.GetComponent<Animation> ().IsPlaying ("DoorCloseNoTouchKey"));

		pause.EnabledPauseMenu ();
		Assert.True (Appodeal.BannerUp);
		Assert.True (pause.PauseAnimat.GetBool ("PauseNew"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (pause.Joystick.activeSelf);
		pause.DisabledPauseMenu ();
		Assert.False (pause.PauseAnimat.GetBool ("PauseNew"));
		Assert.False (Appodeal.BannerUp);
		pause.PauseAnimEnd ();
		Assert.True (pause.Joystick.activeSelf);
		Assert.False (pause.Pause.activeSelf);
		Assert.Equal (1, Time.timeScale);

		// OnRestart reloads the scene, so the menu object is gone after a frame; OnStartMenu loads
		// the menu.
		pause.OnRestart ();
		Host.Frame ();
		Assert.False (pause);
		Pause (Add<AudioSource> ("GameAudioSource").gameObject).OnStartMenu ();
		Host.Frame ();
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ShareWritesAScreenshotAndSendsTheIntent ()
	{
		Screen.width = 8;
		Screen.height = 4;
		PlayerPrefs.SetString ("Language", "RU");
		PlayerPrefs.SetInt ("level", 48);
		foreach (string old in Directory.GetFiles (Application.persistentDataPath, "*.png"))
			File.Delete (old);
		ButtonsShare share = Add<ButtonsShare> ();
		share.PauseBackGround = new GameObject ("PauseBackGround");
		share.MenuPause = new GameObject ("MenuPause");
		for (int i = 0; i < 3; i++) {
			GameObject panel = Child (share.MenuPause, "Panel" + i);
			panel.AddComponent<Image> ();
			for (int j = 0; j < 5; j++) {
				GameObject item = Child (panel, "Item" + j);
				item.AddComponent<Image> ();
				item.AddComponent<Text> ();
				Child (item, "Icon").AddComponent<Image> ();
			}
		}
		Image first = share.MenuPause.transform.GetChild (0).GetComponent<Image> ();
		share.Door = Add<Animation> ("Door").gameObject;
		Host.Frame ();
		share.ButtonShare ();
		Assert.False (share.PauseBackGround.activeSelf);
		Assert.False (first.enabled);
		Assert.True (share.Door.GetComponent<Animation> ().IsPlaying (LevelSettings.doorAnimPlay));
		Host.Frame ();
		string png = Assert.Single (Directory.GetFiles (Application.persistentDataPath, "*.png"));
		// The first four bytes are the PNG file signature.
		Assert.Equal (new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes (png)[0..4]);
		Assert.Contains ("android.net.Uri.parse(file://" + png + ")", AndroidJavaObject.Calls);
		Assert.Contains (AndroidJavaObject.Calls, c => c.StartsWith ("android.content.Intent.putExtra(EXTRA_TEXT, Помоги мне"));
		Assert.Contains ("android.content.Intent.setType(image/jpeg)", AndroidJavaObject.Calls);
		Assert.Contains (AndroidJavaObject.Calls, c => c.EndsWith (".startActivity(android.content.Intent)"));
		Assert.True (share.PauseBackGround.activeSelf);
		Assert.True (first.enabled);
	}

	[Fact]
	public void HelpShowsTheAnswerOnlyAfterAFinishedVideo ()
	{
		LevelSettings.level = 2;
		GameObject ads = new GameObject ("Ads");
		ButtonHelp help = ads.AddComponent<ButtonHelp> ();
		help.Answers = new[] { new GameObject ("Answer 1"), new GameObject ("Answer 2") };
		help.Answers[0].SetActive (false);
		help.Answers[1].SetActive (false);
		ads.AddComponent<Ads> ().ButtonHelp = help;
		Host.Frame ();
		help.Click ();
		Assert.Equal (Appodeal.NON_SKIPPABLE_VIDEO, Assert.Single (Appodeal.Shown));
		Assert.True (help.Answers[1].activeSelf);
		Assert.False (help.Answers[0].activeSelf);
	}

	[Fact]
	public void AdsInitializeAndShowThroughTheSdk ()
	{
		PlayerPrefs.SetInt ("AdsNumber", 4);
		Add<Ads> ();
		Host.Frame ();
		Assert.Equal (4, Ads.quantityInterstitial);
		Assert.Equal (Appodeal.INTERSTITIAL | Appodeal.BANNER | Appodeal.NON_SKIPPABLE_VIDEO, Appodeal.InitializedTypes);
		Ads.InterstitalTun ();
		Ads.BannerShowTun ();
		Assert.True (Appodeal.BannerUp);
		Ads.BannerHideTun ();
		Assert.False (Appodeal.BannerUp);
		Assert.Equal (new[] { Appodeal.INTERSTITIAL, Appodeal.BANNER_BOTTOM }, Appodeal.Shown);
	}

	[Fact]
	public void GameMusicIsKeptAcrossLoadsOnce ()
	{
		PlayerPrefs.SetString ("Music", "On");
		Host.AddScene ("game", () => {
			GameObject music = new GameObject ("GameAudioSource");
			music.AddComponent<AudioSource> ();
			music.AddComponent<GameAudio> ();
			Add<GameAudioEnable> ();
		});
		Host.AddScene ("menu", () => Add<CameraDestroyGameAudio> ());
		Application.LoadLevel ("game");
		Host.Frames (2);
		AudioSource kept = GameObject.Find ("GameAudioSource").GetComponent<AudioSource> ();
		Assert.True (kept.isPlaying);
		Application.LoadLevel ("game");
		Host.Frames (2);
		Assert.Same (kept, GameObject.Find ("GameAudioSource").GetComponent<AudioSource> ());
		Assert.True (kept);

		PlayerPrefs.SetString ("Music", "Off");
		Application.LoadLevel ("game");
		Host.Frames (2);
		Assert.False (kept.enabled);
		Application.LoadLevel ("menu");
		Host.Frame ();
		Assert.True (kept);
		Assert.False (kept.enabled);
	}
}
