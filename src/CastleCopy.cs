/*
 * Spawns a copy of the castle prefab at the marker's position. It also starts or stops this
 * object's audio, but only while the Music preference is On.
 */
using UnityEngine;

public class CastleCopy : MonoBehaviour 
{
	public GameObject Castle;
	public GameObject CastlePoint;

	public void Copy()
	{
		Instantiate (Castle, CastlePoint.transform.position, Quaternion.identity);
		
	}

	public void MusicOn()
	{	
		if(PlayerPrefs.GetString ("Music") == "On")
		{
			gameObject.GetComponent<AudioSource>().Play();
		}
	}	
	public void MusicOff()
	{	
		if(PlayerPrefs.GetString ("Music") == "On")
		{
			gameObject.GetComponent<AudioSource>().Stop();
		}
	}	
}
