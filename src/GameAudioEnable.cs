/*
 * Enables or disables the AudioSource on the object named GameAudioSource to match the saved Music
 * setting.
 */
using UnityEngine;

public class GameAudioEnable : MonoBehaviour {

	public GameObject GameAudioObject;
	
	void Start()
	{
		GameAudioObject = GameObject.Find("GameAudioSource");
		
		if (PlayerPrefs.GetString("Music") == "Off")
		{
			GameAudioObject.GetComponent<AudioSource>().enabled=false;
		}
		else if (PlayerPrefs.GetString("Music") == "On")
		{
			GameAudioObject.GetComponent<AudioSource>().enabled = true;
		}
	}
}
