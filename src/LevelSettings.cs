using UnityEngine;

/// <summary>
/// Game scene setup: shows the chosen level and ends the run when the hero dies. The statics are
/// read and written by the level pieces.
/// </summary>
public class LevelSettings : MonoBehaviour {

	public static int level;
	public static int maxLevel;
	public static string doorAnimPlay = "DoorOpen";
	public static bool deadPlayer;
	public static bool starCanvasFlag;
	public static float speedWall = 1f;

	// One inactive object a level; Levels[0] is level 1.
	public GameObject[] Levels;
	public PlayerController Player;
	public GameObject DeathBody;

	void Awake ()
	{
		// levelButton is stored before "game" is loaded, by the menu or by the level exit.
		level = PlayerPrefs.GetInt ("levelButton");
		deadPlayer = false;
		// The pushed door and the tap door count from the beginning on each start, a restart included.
		DoorBoom3.count = 3;
		TapTapOpenDoor.count = 0;
		maxLevel = Levels.Length;
		Levels[level - 1].SetActive (true);
	}

	void Update ()
	{
		// Keys, hazards and shrinking set deadPlayer; spines set the hero's isDead. The dying body
		// fades and reloads the level.
		if ((deadPlayer || Player.isDead) && Player.gameObject.activeSelf)
		{
			Instantiate (DeathBody, Player.transform.position, Quaternion.identity);
			Player.gameObject.SetActive (false);
		}
	}
}
