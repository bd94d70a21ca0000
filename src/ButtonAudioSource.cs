/*
 * Plays one shared click sound for the menu scripts, but only while the saved Music setting is On;
 * the last ButtonAudioSource to start supplies the AudioSource, and one must have started before
 * AudioButton is called.
 */
using UnityEngine;

public class ButtonAudioSource : MonoBehaviour {

	// контроллер для AudioSource
	
	public static GameObject staticObject; 
	
	void Start()
	{
		staticObject = gameObject;

	}

	public static void AudioButton()
	{
		if (PlayerPrefs.GetString("Music") == "On")
		{
			staticObject.GetComponent<AudioSource>().Play();
		}
	}

}
