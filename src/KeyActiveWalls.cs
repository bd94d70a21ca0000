/*
 * When the player enters this trigger, it activates the left and right walls and activates and
 * opens the door. It also spawns a flash at the key and hides the key.
 */
using UnityEngine;

public class KeyActiveWalls : MonoBehaviour 
{
	public GameObject WallLeft;
	public GameObject WallRight;
	public GameObject Door;
	public GameObject Flash;

	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.gameObject.CompareTag("Player"))
		{
			WallLeft.SetActive(true);
			WallRight.SetActive(true);
			if(Door.activeSelf == false)
				Door.SetActive(true);
			Door.GetComponent<Animation>().Play(LevelSettings.doorAnimPlay);
			Instantiate (Flash, gameObject.transform.position, Quaternion.identity);
			gameObject.SetActive (false);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}
