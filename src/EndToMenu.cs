/*
 * ToMenu loads the scene named menu.
 */
using UnityEngine;

public class EndToMenu : MonoBehaviour 
{
	public void ToMenu()
	{
		Application.LoadLevel("menu");
	}
}
