/*
 * A click on this collider calls MoveJump on the assigned PlayerController.
 */
using UnityEngine;

public class ClickPlayerToJump : MonoBehaviour 
{	
	public PlayerController PlayerController;
	void OnMouseDown()
	{
		PlayerController.MoveJump ();
	}
}
