/*
 * On player contact, spawns a flash, hides this key and sets LevelSettings.deadPlayer to true.
 */
using UnityEngine;

public class KeyDeath: MonoBehaviour 
{
	public GameObject Flash;

	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.gameObject.CompareTag ("Player"))
		{
				Instantiate (Flash, gameObject.transform.position, Quaternion.identity);
				gameObject.SetActive (false);
				LevelSettings.deadPlayer = true;
		}
	}
}
