/*
 * Starts or stops this object's AudioSource once at Start to match the saved Music setting.
 */
using UnityEngine;

public class MenuAudio : MonoBehaviour {

		void Start()
		{
				if (PlayerPrefs.GetString("Music") == "Off")
				{
						gameObject.GetComponent<AudioSource>().Stop();
				}
				else if (PlayerPrefs.GetString("Music") == "On")
				{
						gameObject.GetComponent<AudioSource>().Play();
				}
		}

}
