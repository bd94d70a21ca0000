/*
 * Exercises the main menu's scripts inside a test host: first-run preferences and unlocks,
 * starting a level, the level list and its paging, music and language options, the exit, rating
 * and feedback panels, outbound links and small menu animations. Each test builds the GameObjects
 * it needs by hand, wires the component's public fields, and only then drives frames with
 * Host.Frame or Host.Frames. It reads results back from PlayerPrefs, active flags, the loaded
 * scene name, and the URLs and plugin calls the host records. PlayerPrefs and the host hold state
 * across setups, so a second fresh setup inside one test needs Host.Reset and
 * PlayerPrefs.DeleteAll first.
 */
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Creates an inactive key object and gives it to a new MenuSettings as Key. The returned
	/// object is the same one the component holds, so a test can see whether the menu's first frame
	/// switched it on.
	/// </summary>
	GameObject MenuKey ()
	{
		GameObject key = new GameObject ("Key");
		key.SetActive (false);
		Add<MenuSettings> ().Key = key;
		return key;
	}

	[Fact]
	public void FirstRunDefaultsAndUnlocks ()
	{
		// With empty PlayerPrefs, one frame must seed level and levelButton to 1, Music to On and
		// StartGame to 1. It must also leave the key hidden and never write Thirty.
		GameObject key = MenuKey ();
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("level"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelButton"));
		Assert.Equal ("On", PlayerPrefs.GetString ("Music"));
		Assert.Equal (1, PlayerPrefs.GetInt ("StartGame"));
		Assert.False (key.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("Thirty"));
	}

	[Fact]
	public void MenuSettings_UnlocksAtLevels45And39 ()
	{
		// A saved level of 45 is enough on its own to set Thirty to Open.
		PlayerPrefs.SetInt ("level", 45);
		MenuKey ();
		Host.Frame ();
		Assert.Equal ("Open", PlayerPrefs.GetString ("Thirty"));

		// Reset and DeleteAll drop the first MenuSettings and the saved level of 45. The second
		// half therefore tests levelButton 39 alone: it shows the key, writes CloseDoor to KeyMenu
		// and leaves Thirty unset.
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("levelButton", 39);
		GameObject key = MenuKey ();
		Host.Frame ();
		Assert.True (key.activeSelf);
		Assert.Equal ("CloseDoor", PlayerPrefs.GetString ("KeyMenu"));
		Assert.False (PlayerPrefs.HasKey ("Thirty"));
	}

	[Fact]
	public void StartPlayingLoadsTheSavedLevel ()
	{
		// The scene names are registered so loads by name can resolve. ToStart copies the saved
		// level into levelButton, so 5 replaces 2 and the game scene loads.
		Scenes ("menu", "instruction", "game");
		PlayerPrefs.SetInt ("level", 5);
		PlayerPrefs.SetInt ("levelButton", 2);
		MenuSettings settings = Add<MenuSettings> ();
		settings.ToStart ();
		Host.Frame ();
		Assert.Equal ("game", Application.loadedLevelName);
		Assert.Equal (5, PlayerPrefs.GetInt ("levelButton"));

		// A second MenuSettings with level 1 must route to the instruction scene instead of game,
		// again copying the level into levelButton.
		PlayerPrefs.SetInt ("level", 1);
		Add<MenuSettings> ().ToStart ();
		Host.Frame ();
		Assert.Equal ("instruction", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("levelButton"));
	}

	/// <summary>
	/// Builds a level-button prefab whose first child carries the label Text and whose Locked child
	/// marks a closed level. It then adds a LevelManager with that prefab, a Spacer parent and
	/// `levels` empty entries. The single frame lets the manager place one button per entry under
	/// Spacer, so a count of 3 yields three children.
	/// </summary>
	LevelManager LevelList (int levels)
	{
		Button prefab = MakeButton ("LevelButton");
		LevelButton entry = prefab.gameObject.AddComponent<LevelButton> ();
		entry.LevelText = prefab.transform.GetChild (0).GetComponent<Text> ();
		entry.Locked = Child (prefab.gameObject, "Locked");
		LevelManager manager = Add<LevelManager> ("Levels");
		manager.levelButton = Host.MakePrefab (prefab.gameObject);
		manager.Spacer = new GameObject ("Spacer").transform;
		manager.LevelList = new LevelManager.Level[levels];
		for (int i = 0; i < levels; i++)
			manager.LevelList[i] = new LevelManager.Level ();
		Host.Frame ();
		return manager;
	}

	[Fact]
	public void LevelListOpensLevelsUpToTheSavedOne ()
	{
		// With level 2 saved, entries one and two are open and entry three is locked: its label is
		// disabled, its lock shown and its button not interactable.
		Scenes ("menu", "instruction", "game");
		PlayerPrefs.SetInt ("level", 2);
		Transform spacer = LevelList (3).Spacer;
		Assert.Equal (3, spacer.childCount);
		LevelButton second = spacer.GetChild (1).GetComponent<LevelButton> ();
		LevelButton third = spacer.GetChild (2).GetComponent<LevelButton> ();
		Assert.Equal ("2", second.LevelText.text);
		Assert.True (second.LevelText.enabled);
		Assert.False (second.Locked.activeSelf);
		Assert.False (third.LevelText.enabled);
		Assert.True (third.Locked.activeSelf);
		Assert.False (third.GetComponent<Button> ().interactable);

		// Tapping the locked button leaves the menu scene loaded. Tapping the open second button
		// loads game and stores 2 as levelButton.
		Host.Tap (third.GetComponent<Button> ());
		Host.Frame ();
		Assert.Equal ("menu", Application.loadedLevelName);
		Host.Tap (second.GetComponent<Button> ());
		Host.Frame ();
		Assert.Equal ("game", Application.loadedLevelName);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelButton"));
	}

	[Fact]
	public void LevelList_LabelsFollowTheStartingNumberAndLevelOneOpensTheTutorial ()
	{
		// Labels count from 1, so child 0 reads "1", and opening level 1 goes to the instruction
		// scene rather than game.
		Scenes ("menu", "instruction", "game");
		PlayerPrefs.SetInt ("level", 1);
		LevelManager manager = LevelList (2);
		Assert.Equal ("1", manager.Spacer.GetChild (0).GetComponent<LevelButton> ().LevelText.text);
		Host.Tap (manager.Spacer.GetChild (0).GetComponent<Button> ());
		Host.Frame ();
		Assert.Equal ("instruction", Application.loadedLevelName);
	}

	/// <summary>
	/// Shared paging state: count is the current page index, the two arrow buttons and NoticeRight
	/// show which directions are still available.
	/// </summary>
	ValueForLevelMenu Pages ()
	{
		ValueForLevelMenu pages = Add<ValueForLevelMenu> ("Pages");
		pages.ButtonLeft = MakeButton ("Left");
		pages.ButtonRight = MakeButton ("Right");
		pages.NoticeRight = new GameObject ("NoticeRight");
		return pages;
	}

	/// <summary>
	/// Page anchors spaced 1000 units apart on the negative x axis, so point i sits at x = -1000 *
	/// i; a count of 5 gives pages 0 to 4.
	/// </summary>
	static RectTransform[] Points (int count)
	{
		RectTransform[] points = new RectTransform[count];
		for (int i = 0; i < count; i++) {
			points[i] = new GameObject ("Point_" + i).GetComponent<RectTransform> ();
			points[i].position = new Vector3 (-1000 * i, 0, 0);
		}
		return points;
	}

	[Fact]
	public void LevelListPagesSlideAndShowTheArrows ()
	{
		ValueForLevelMenu pages = Pages ();
		RectTransform panel = new GameObject ("LevelPanel").GetComponent<RectTransform> ();
		RectTransform[] points = Points (5);
		TransferGoRight right = Add<TransferGoRight> ();
		TransferGoLeft left = Add<TransferGoLeft> ();
		// Both arrow scripts share one state object, panel and point array, so a click on either
		// moves the same panel and changes the same count.
		right.ValueForLevelMenu = left.ValueForLevelMenu = pages;
		right.LevelPanel = left.LevelPanel = panel;
		right.Points = left.Points = points;
		Host.Frame ();
		// On page 0 the left arrow's image starts hidden.
		Assert.False (pages.ButtonLeft.GetComponent<Image> ().enabled);

		// One right click with 30 frames must bring the panel exactly onto point 1, set count to
		// 1, clear moveRight and show the left arrow.
		right.ClickRight ();
		Host.Frames (30);
		Assert.Equal (1, pages.count);
		Assert.True (panel.position == points[1].position);
		Assert.False (pages.moveRight);
		Assert.True (pages.ButtonLeft.GetComponent<Image> ().enabled);

		// Three more clicks in a row must still end on the last page, index 4, where the right
		// arrow image and NoticeRight are hidden.
		for (int i = 0; i < 3; i++)
			right.ClickRight ();
		Host.Frames (100);
		Assert.True (panel.position == points[4].position);
		Assert.False (pages.ButtonRight.GetComponent<Image> ().enabled);
		Assert.False (pages.NoticeRight.activeSelf);

		// One step back to page 3 must bring the right arrow and NoticeRight back.
		left.ClickLeft ();
		Host.Frames (30);
		Assert.Equal (3, pages.count);
		Assert.True (panel.position == points[3].position);
		Assert.True (pages.ButtonRight.GetComponent<Image> ().enabled);
		Assert.True (pages.NoticeRight.activeSelf);
	}

	[Fact]
	public void LevelPages_TransferGoChangesThePageOnArrivalAndMenuSwitchResetsIt ()
	{
		ValueForLevelMenu pages = Pages ();
		RectTransform panel = new GameObject ("LevelPanel").GetComponent<RectTransform> ();
		RectTransform[] points = Points (4);
		// This variant takes four named points instead of an array.
		TransferGo go = Add<TransferGo> ();
		go.ValueForLevelMenu = pages;
		go.LevelPanel = panel;
		go.Point_0 = points[0];
		go.Point_1 = points[1];
		go.Point_2 = points[2];
		go.Point_3 = points[3];
		Host.Frame ();
		// The count is not raised on the click itself: it stays 0 and the left button stays
		// non-interactable until the slide arrives, after which count is 1.
		go.ClickRight ();
		Assert.Equal (0, pages.count);
		Assert.False (pages.ButtonLeft.interactable);
		Host.Frames (15);
		Assert.Equal (1, pages.count);
		Assert.True (pages.ButtonLeft.interactable);
		go.ClickLeft ();
		Host.Frames (15);
		Assert.Equal (0, pages.count);
		Assert.True (panel.position == points[0].position);

		// Switching from the menu canvas to the levels canvas swaps which one is active. Going
		// back must reset count to 0 from 2 and put the panel on Point_1.
		CanvasMenuLevelsActive canvas = Add<CanvasMenuLevelsActive> ();
		canvas.CanvasMenu = new GameObject ("CanvasMenu");
		canvas.CanvasLevels = new GameObject ("CanvasLevels");
		canvas.BlackFon = new GameObject ("BlackFon");
		canvas.ValueForLevelMenu = pages;
		canvas.LevelPanel = panel.gameObject;
		canvas.Point_1 = points[1].gameObject;
		canvas.MenuToLevels ();
		Assert.False (canvas.CanvasMenu.activeSelf);
		Assert.True (canvas.CanvasLevels.activeSelf);
		pages.count = 2;
		canvas.LevelsToMenu ();
		Assert.True (canvas.CanvasMenu.activeSelf);
		Assert.False (canvas.CanvasLevels.activeSelf);
		Assert.Equal (0, pages.count);
		Assert.True (panel.position == points[1].position);
	}

	/// <summary>
	/// Wires the options panel to a click sound, a menu music source, the music and language
	/// sprites, and a LangSystem whose start menu holds the labels it rewrites. The out parameters
	/// let tests check playback directly.
	/// </summary>
	JoystickOptions Options (out AudioSource menuMusic, out AudioSource click)
	{
		click = ClickSound ();
		GameObject audio = new GameObject ("MenuAudio");
		menuMusic = audio.AddComponent<AudioSource> ();
		audio.AddComponent<MenuAudio> ();
		JoystickOptions options = Add<JoystickOptions> ("Options");
		options.ButtonMusic = MakeButton ("Music");
		options.ButtonLanguage = MakeButton ("Language");
		options.MenuAudioObject = audio;
		options.MusicOn = new Sprite ();
		options.MusicOff = new Sprite ();
		options.LangEN = new Sprite ();
		options.LangRU = new Sprite ();
		JoystickStartMenu menu = Add<JoystickStartMenu> ("StartMenu");
		menu.ButtonStart = MakeButton ("Start");
		menu.ButtonLevels = MakeButton ("Levels");
		options.LangSys = Add<LangSystem> ("LangSystem");
		options.LangSys.StartMenu = menu;
		Host.Frame ();
		return options;
	}

	[Fact]
	public void MenuMusicFollowsTheMusicButton ()
	{
		// With Music saved as On, the first frame plays the menu music and shows the on sprite.
		PlayerPrefs.SetString ("Music", "On");
		AudioSource music, click;
		JoystickOptions options = Options (out music, out click);
		Image icon = options.ButtonMusic.transform.GetChild (0).GetComponent<Image> ();
		Assert.True (music.isPlaying);
		Assert.Same (options.MusicOn, icon.sprite);

		options.MusicOnOff ();
		Assert.True (click.isPlaying);
		Assert.Equal ("Off", PlayerPrefs.GetString ("Music"));
		Assert.Same (options.MusicOff, icon.sprite);
		Assert.False (music.isPlaying);

		// The click is stopped before the second toggle, and it is asserted silent after music
		// comes back on. By these checks only switching music off plays the click.
		click.Stop ();
		options.MusicOnOff ();
		Assert.False (click.isPlaying);
		Assert.Equal ("On", PlayerPrefs.GetString ("Music"));
		Assert.True (music.isPlaying);
	}

	[Fact]
	public void LanguageButtonMovesToTheNextLanguage ()
	{
		AudioSource music, click;
		JoystickOptions options = Options (out music, out click);
		Text start = options.LangSys.StartMenu.ButtonStart.transform.GetChild (0).GetComponent<Text> ();
		// With no saved language, setup stores EN and the start label reads English.
		Assert.Equal ("EN", PlayerPrefs.GetString ("Language"));
		Assert.Equal ("Start", start.text);

		options.LanguageOnOff ();
		Assert.Equal ("RU", PlayerPrefs.GetString ("Language"));
		Assert.Equal ("Старт", start.text);
		Assert.Same (options.LangRU, options.ButtonLanguage.transform.GetChild (0).GetComponent<Image> ().sprite);

		// An unknown saved code, here KO, moves to EN on the next press and relabels the start
		// menu in English.
		PlayerPrefs.SetString ("Language", "KO");
		options.LanguageOnOff ();
		Assert.Equal ("EN", PlayerPrefs.GetString ("Language"));
		Assert.Equal ("Levels", options.LangSys.StartMenu.ButtonLevels.transform.GetChild (0).GetComponent<Text> ().text);
	}

	/// <summary>
	/// Builds the exit, star, starting-menu and mail canvases plus a background, with animators on
	/// the three dialogs. It also creates ten children named "0" to "9" under Stars. Everything
	/// except the starting menu begins inactive.
	/// </summary>
	MenuToExit Panels ()
	{
		MenuToExit menu = Add<MenuToExit> ("Menu");
		menu.CanvasExit = new GameObject ("CanvasExit");
		menu.CanvasStar = new GameObject ("CanvasStar");
		menu.CanvasStartingMenu = new GameObject ("CanvasStartingMenu");
		menu.CanvasMail = new GameObject ("CanvasMail");
		menu.BackGround = new GameObject ("BackGround");
		menu.ExitAnimator = menu.CanvasExit.AddComponent<Animator> ();
		menu.StarAnimator = menu.CanvasStar.AddComponent<Animator> ();
		menu.MailAnimator = menu.CanvasMail.AddComponent<Animator> ();
		GameObject stars = Child (menu.CanvasStar, "Stars");
		for (int i = 0; i < 10; i++)
			Child (stars, i.ToString ());
		menu.CanvasExit.SetActive (false);
		menu.CanvasStar.SetActive (false);
		menu.CanvasMail.SetActive (false);
		menu.BackGround.SetActive (false);
		return menu;
	}

	[Fact]
	public void ExitDialogOpensOnEscapeAndQuits ()
	{
		MenuToExit menu = Panels ();
		// Holding Escape for one frame opens the exit canvas, sets its Exit flag and shows the
		// background.
		Input.heldKeys.Add (KeyCode.Escape);
		Host.Frame ();
		Assert.True (menu.CanvasExit.activeSelf);
		Assert.True (menu.ExitAnimator.GetBool ("Exit"));
		Assert.True (menu.BackGround.activeSelf);

		menu.ExitYes ();
		Assert.True (Host.QuitCalled);
		Assert.False (menu.ExitAnimator.GetBool ("Exit"));

		// Ending the exit animation hides the exit canvas and background and puts Time.timeScale
		// back to 1 from 0.
		ExitEndAnimation end = Add<ExitEndAnimation> ();
		end.BackGround = menu.BackGround;
		end.ExitCanvas = menu.CanvasExit;
		end.StarCanvas = menu.CanvasStar;
		end.MailCanvas = menu.CanvasMail;
		Time.timeScale = 0;
		end.EndAnimation ();
		Assert.False (menu.CanvasExit.activeSelf);
		Assert.False (menu.BackGround.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ExitDialog_EscapeDoesNothingWhileAnotherPanelIsUp ()
	{
		MenuToExit menu = Panels ();
		// With the star panel already open, Escape must leave the exit dialog closed.
		menu.CanvasStar.SetActive (true);
		Input.heldKeys.Add (KeyCode.Escape);
		Host.Frame ();
		Assert.False (menu.CanvasExit.activeSelf);
	}

	/// <summary>
	/// Opens the star canvas and makes children 5 to 9 the gold star buttons. Children 0 to 4 are
	/// renamed "1" to "5" and each gets a ButtonStars that shares the gold array. The submit button
	/// carries Rate, with a feedback field already holding text.
	/// </summary>
	Rate Rating (out Button[] gold)
	{
		MenuToExit menu = Panels ();
		menu.StarOpenCanvas ();
		Transform stars = menu.CanvasStar.transform.FindChild ("Stars");
		gold = new Button[5];
		for (int i = 0; i < 5; i++) {
			gold[i] = stars.GetChild (5 + i).gameObject.AddComponent<Button> ();
			stars.GetChild (i).name = (i + 1).ToString ();
			stars.GetChild (i).gameObject.AddComponent<ButtonStars> ().StarsGold = gold;
		}
		Button submit = MakeButton ("Rate");
		Rate rate = submit.gameObject.AddComponent<Rate> ();
		rate.StarsGold = gold;
		rate.StarCanvas = menu.CanvasStar;
		rate.MailCanvas = menu.CanvasMail;
		rate.Feedback = Add<InputField> ("Feedback");
		rate.Feedback.text = "typed";
		Host.Frame ();
		return rate;
	}

	/// <summary>
	/// Reaches the plain stars through the parent of gold[0]. Child number - 1 is the star named
	/// with that number; it is clicked and a frame is run.
	/// </summary>
	static void Star (Button[] gold, int number)
	{
		gold[0].transform.parent.GetChild (number - 1).GetComponent<ButtonStars> ().ClickStar ();
		Host.Frame ();
	}

	[Fact]
	public void RatingFourStarsOrMoreOpensTheStorePage ()
	{
		Button[] gold;
		Rate rate = Rating (out gold);
		// Before any star is chosen, the gold stars are hidden and submit is not interactable.
		Assert.True (rate.StarCanvas.activeSelf);
		Assert.False (gold[0].gameObject.activeSelf);
		Assert.False (rate.GetComponent<Button> ().interactable);

		// Five stars show gold up to index 4 and enable submit. Rating then clears the feedback,
		// opens exactly one store URL and clears the Star flag.
		Star (gold, 5);
		Assert.True (gold[4].gameObject.activeSelf);
		Assert.True (rate.GetComponent<Button> ().interactable);
		rate.ClickRate ();
		Assert.Equal ("", rate.Feedback.text);
		Assert.Contains ("play.google.com", Assert.Single (Host.OpenedUrls));
		Assert.False (rate.StarCanvas.GetComponent<Animator> ().GetBool ("Star"));
	}

	[Fact]
	public void Rating_FewerThanFourStarsOpenTheMailPanel ()
	{
		Button[] gold;
		Rate rate = Rating (out gold);
		// Three stars leave gold[3] hidden. Rating then opens no URL and replaces the star canvas
		// with the mail canvas, whose opener sets the Mail flag.
		Star (gold, 3);
		Assert.False (gold[3].gameObject.activeSelf);
		rate.ClickRate ();
		Assert.Empty (Host.OpenedUrls);
		Assert.True (rate.MailCanvas.activeSelf);
		Assert.False (rate.StarCanvas.activeSelf);

		ButtonStarNo no = Add<ButtonStarNo> ();
		no.MailAnimator = rate.MailCanvas.GetComponent<Animator> ();
		no.StartingOpenCanvasForMail ();
		Assert.True (no.MailAnimator.GetBool ("Mail"));
	}

	[Fact]
	public void FeedbackMailGoesToTheMailPlugin ()
	{
		// The mail plugin call is recorded as a formatted string; RU gives the Russian subject
		// line.
		PlayerPrefs.SetString ("Language", "RU");
		Demo demo = Add<Demo> ();
		demo.Body = Add<InputField> ("Body");
		demo.Body.text = "Level 3 is hard";
		demo.SendMail ();
		Assert.Contains ("com.mycompany.mail.Plugin.sendMail(feedback@game.example, Обратная связь - One Level, Level 3 is hard, Send via...)", AndroidJavaObject.Calls);

		// An unsupported language, FR, falls back to the English subject on the most recent call.
		PlayerPrefs.SetString ("Language", "FR");
		demo.SendMail ();
		Assert.Contains ("Feedback - One Level", AndroidJavaObject.Calls[AndroidJavaObject.Calls.Count - 1]);
	}

	[Fact]
	public void LinksOpenTheirPages ()
	{
		// Each of the four social links, the store button and the update banner opens exactly one
		// URL, six in total. The social ones appear first and in call order.
		Social social = Add<Social> ();
		social.VK ();
		social.Twitter ();
		social.Facebook ();
		social.Telegram ();
		Add<ButtonGP> ().Click ();
		Add<ClickUpdateBanner> ().Click ();
		Assert.Equal (new[] { "http://bit.ly/vkSYMEBEXStudio", "http://bit.ly/twSYMEBEXStudio", "http://bit.ly/fbSYMEBEXStudio", "http://bit.ly/tgSYMEBEXStudio" }, Host.OpenedUrls.GetRange (0, 4));
		Assert.Equal (6, Host.OpenedUrls.Count);
	}

	[Fact]
	public void MenuKeyOpensTheDoorOnlyAtLevel39 ()
	{
		// At level 12 the key survives and KeyMenu stays unset. Assert.False(key) later relies on
		// a destroyed Unity object converting to false.
		KeyMenu key = Add<KeyMenu> ("Key");
		key.Flash = new GameObject ("Flash");
		key.Flash.SetActive (false);
		PlayerPrefs.SetInt ("level", 12);
		key.KeyClick ();
		Host.Frame ();
		Assert.True (key);
		Assert.False (PlayerPrefs.HasKey ("KeyMenu"));

		// At level 39 the click writes OpenDoor, shows Flash and destroys the key object after the
		// frame.
		PlayerPrefs.SetInt ("level", 39);
		key.KeyClick ();
		Host.Frame ();
		Assert.Equal ("OpenDoor", PlayerPrefs.GetString ("KeyMenu"));
		Assert.True (key.Flash.activeSelf);
		Assert.False (key);
	}

	[Fact]
	public void MenuDecoration ()
	{
		// The bar sits at x 20 after two frames and moves to x 10 one frame after a click.
		GameObject end = new GameObject ("EndBar");
		end.transform.position = new Vector3 (100, 0, 0);
		ButtonLeftBar bar = Add<ButtonLeftBar> ("Bar");
		bar.EndBar = end;
		Host.Frames (2);
		Assert.Equal (20, bar.transform.position.x, 3);
		bar.Click ();
		Host.Frame ();
		Assert.Equal (10, bar.transform.position.x, 3);

		MenuUIGo ui = Add<MenuUIGo> ();
		ui.MenuUIAnimator = ui.gameObject.AddComponent<Animator> ();
		ui.MenuDirection (true);
		Assert.True (ui.MenuUIAnimator.GetBool ("MenuUI"));

		// The starting-menu canvas must take its height, 1920, from CanvasMain.
		RectTransform main = new GameObject ("CanvasMain").GetComponent<RectTransform> ();
		main.sizeDelta = new Vector2 (1080, 1920);
		CanvasStartingMenu canvas = Add<CanvasStartingMenu> ();
		canvas.CanvasMain = main;
		Host.Frame ();
		Assert.Equal (1920, canvas.GetComponent<RectTransform> ().sizeDelta.y);

		// The menu fade deactivates its object at once, while the plain fade's component is
		// destroyed after one frame.
		StartBlackfonMenu fonMenu = Add<StartBlackfonMenu> ();
		fonMenu.EndFon ();
		Assert.False (fonMenu.gameObject.activeSelf);
		StartBlackfon fon = Add<StartBlackfon> ();
		fon.EndFon ();
		Host.Frame ();
		Assert.False (fon);
	}
}
