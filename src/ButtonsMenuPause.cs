/*
 * Drives the in-level pause menu. Opening it hides the joystick, shows the menu, starts the
 * PauseNew animation and freezes time. Closing only clears that animator flag, and PauseAnimEnd
 * restores the joystick, hides the menu and resumes time. The music button flips the saved Music
 * value and enables or disables the shared GameAudioSource object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonsMenuPause : MonoBehaviour {

	public GameObject Pause;
    public GameObject Joystick;
	public Button ButtonMusic, ButtonRestart;
	public Sprite MusicOn, MusicOff;
	public Animator PauseAnimat;
	public GameObject PauseBackGround;
	public GameObject GameAudioObject;
    public GameObject Door;

	// Use this for initialization
	
	void Start () {
		// A Music value other than On or Off, such as the empty string of an unset key, leaves the
		// icon as authored.
		if (PlayerPrefs.GetString("Music") == "Off")
		{
			ButtonMusic.transform.GetChild(0).GetComponent<Image>().sprite = MusicOff;
		}
		else if (PlayerPrefs.GetString("Music") == "On")
		{
			ButtonMusic.transform.GetChild(0).GetComponent<Image>().sprite = MusicOn;
		}
	}
	
	/// <summary>
	/// Opens the pause menu: the banner raised and time stopped, the state that the closing
	/// methods undo.
	/// </summary>
	public void EnabledPauseMenu()
	{
		ButtonAudioSource.AudioButton();
		Ads.BannerShowTun();

		Joystick.SetActive(false);
		Pause.SetActive(true);
		PauseBackGround.SetActive(true);
		PauseAnimat.SetBool("PauseNew",true);
		Time.timeScale=0;
	}

	public void DisabledPauseMenu()
	{
		ButtonAudioSource.AudioButton();
		Ads.BannerHideTun();

		// Only the animator flag changes here; the joystick, the menu objects and timeScale 0 stay
		// as they are until PauseAnimEnd runs.
		PauseAnimat.SetBool("PauseNew",false);
	}
	public void PauseAnimEnd()
	{
        Joystick.SetActive(true);
		Pause.SetActive(false);
		PauseBackGround.SetActive(false);
		Time.timeScale=1;
	}
    // музыка
    public void MusicOnOff()
    {
		ButtonAudioSource.AudioButton();

        if (PlayerPrefs.GetString("Music") == "Off")
        {
            ButtonMusic.transform.GetChild(0).GetComponent<Image>().sprite = MusicOn;
            PlayerPrefs.SetString("Music","On");
			// The audio object is looked up by name on each toggle, so it must exist in the loaded
			// scene.
			GameAudioObject = GameObject.Find("GameAudioSource");
			GameAudioObject.GetComponent<AudioSource>().enabled = true;

            // On level 28 the door animation also follows the music state: a fixed clip when music
            // turns on, and LevelSettings.doorAnimPlay when it turns off.
            if (LevelSettings.level == 28)
            {
                Door.GetComponent<Animation>().Play("DoorCloseNoTouchKey");
            }
        }
        else if (PlayerPrefs.GetString("Music") == "On")
        {
            ButtonMusic.transform.GetChild(0).GetComponent<Image>().sprite = MusicOff;
            PlayerPrefs.SetString("Music", "Off");
			GameAudioObject = GameObject.Find("GameAudioSource");
			GameAudioObject.GetComponent<AudioSource>().enabled = false;
            
            if (LevelSettings.level == 28)
            {
                Door.GetComponent<Animation>().Play(LevelSettings.doorAnimPlay);
            }
        }
    }

    public void OnStartMenu()
    {
		ButtonAudioSource.AudioButton();
        Ads.BannerHideTun();
        Application.LoadLevel("Menu");
		// timeScale is global and outlives scene loads, so it is reset here so the menu does not
		// stay frozen.
		Time.timeScale=1;
    }

	public void OnRestart()
	{
		ButtonAudioSource.AudioButton();
		Application.LoadLevel(Application.loadedLevel);
		Ads.BannerHideTun();
		Time.timeScale=1;
	}
}
