using UnityEngine;

/// <summary>
/// These fields are static, so every instance shares one countdown. LevelSettings resets it to 3
/// on each start of a level.
/// </summary>
public class DoorBoom3 : MonoBehaviour
{
	public static float count = 3f;
	public static int countBoom;
	public static bool flag;
	public static GameObject PlayerObject;

	void OnCollisionEnter2D(Collision2D collis)
	{
		if(collis.gameObject.CompareTag ("Player")) 
		{
			PlayerObject = collis.gameObject;
		}
	}

	void OnCollisionStay2D(Collision2D collis)
	{
		if(collis.gameObject.CompareTag ("Player")) 
		{
			// PlayerObject is set on the first contact. Time counts down only while the player
			// touches the door with move equal to 1.
			if (PlayerObject.GetComponent<PlayerController>().move == 1) 
			{
				if (count > 0)
					count -= Time.deltaTime;
				else if (count <= 0)
					count = 0;
			}
			if (count == 0)
				gameObject.transform.parent.GetComponent<Animation>().Play (LevelSettings.doorAnimPlay);
		}

	}
}
