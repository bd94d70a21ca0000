/*
 * Keeps one background-music object alive across scenes and starts or pauses it according to the
 * saved Music setting.
 */
using UnityEngine;

public class GameAudio : MonoBehaviour {

	public static bool muze;

	void Awake()
    {
		if (Application.loadedLevelName == "game")
        {
			DontDestroyOnLoad (transform.gameObject);
            if (GameObject.Find("GameAudioSource"))
				GameObject.Find ("GameAudioSource").GetComponent<AudioSource>().enabled=true;
		}
	}

	// Use this for initialization
	void Start () 
	{
		if (!muze)
        {
			muze = true;
		} else
        {
			// Destroy takes effect at the end of the frame, so the music check below still runs on
			// a duplicate; muze is never reset in this code.
			Destroy (gameObject);
		}

		if (PlayerPrefs.GetString("Music") == "Off")
		{
			gameObject.GetComponent<AudioSource>().Pause();
		}
		else if (PlayerPrefs.GetString("Music") == "On")
		{
			gameObject.GetComponent<AudioSource>().Play();
		}
	}
	

}
