/*
 * Tapping this key activates the door if needed, plays its open animation, spawns a flash and
 * hides the key.
 */
using UnityEngine;

public class KeyTouch : MonoBehaviour 
{
	public GameObject Door;
	public GameObject Flash;

	void OnMouseDown()
	{
		if (Door.activeSelf == false)
			Door.SetActive (true);
		Door.GetComponent<Animation>().Play(LevelSettings.doorAnimPlay);
		Instantiate (Flash, gameObject.transform.position, Quaternion.identity);
		gameObject.SetActive (false);
	}
}
