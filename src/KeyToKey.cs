/*
 * When the player touches this key, it spawns a flash, reveals the linked key and deactivates
 * itself.
 */
using UnityEngine;

public class KeyToKey : MonoBehaviour
{
	public GameObject Key;
	public GameObject Flash;

	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.gameObject.CompareTag("Player"))
		{
			Instantiate (Flash, gameObject.transform.position, Quaternion.identity);
			Key.SetActive(true);
			// An object named Key is revealed by enabling its sprite; any other name is revealed
			// by activating its first child.
			if(Key.name != "Key")
				Key.transform.GetChild(0).gameObject.SetActive (true);
			else
				Key.GetComponent<SpriteRenderer>().enabled = true;
			gameObject.SetActive (false);
		}
	}
}
