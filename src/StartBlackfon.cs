/*
 * EndFon destroys this object outright.
 */
using UnityEngine;

public class StartBlackfon : MonoBehaviour 
{
	public void EndFon()
	{
		Destroy(gameObject);
	}
}
