/*
 * Destroys this object on a physical collision with the Player-tagged object.
 */
using UnityEngine;

public class KeyPosDestroy : MonoBehaviour 
{

	void OnCollisionEnter2D(Collision2D collis)
	{
		if(collis.gameObject.CompareTag ("Player")) 
		{
			Destroy(gameObject);
		}
	}
}
