/*
 * Each frame moves the wall named WallSpinesLeft right and the one named WallSpinesRight left by
 * LevelSettings.speedWall units per second; other names don't move.
 */
using UnityEngine;

public class DirectionWall : MonoBehaviour
{
	void Update () 
	{
		if(gameObject.name == "WallSpinesLeft")
		{
			transform.Translate(Vector2.right * LevelSettings.speedWall * Time.deltaTime);
		}
		if(gameObject.name == "WallSpinesRight")
		{
			transform.Translate(Vector2.left * LevelSettings.speedWall * Time.deltaTime);
		}
	}
}
