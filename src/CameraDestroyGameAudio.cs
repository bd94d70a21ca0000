/*
 * On awake, disables the AudioSource of an object named GameAudioSource if the scene has one.
 */
using UnityEngine;

public class CameraDestroyGameAudio : MonoBehaviour 
{
	void Awake()
	{
		if(GameObject.Find("GameAudioSource"))
			GameObject.Find("GameAudioSource").GetComponent<AudioSource>().enabled = false;
	}
}
