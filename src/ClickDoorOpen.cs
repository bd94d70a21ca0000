/*
 * A click on this collider plays the door animation named in LevelSettings on the parent's
 * Animation component.
 */
using UnityEngine;

public class ClickDoorOpen : MonoBehaviour 
{
	void OnMouseDown()
	{	
		gameObject.transform.parent.GetComponent<Animation>().Play (LevelSettings.doorAnimPlay);
	}
}
