/*
 * Fades this sprite out by lowering alpha 0.5 per second and destroys the object once alpha is
 * zero or below, about two seconds from full opacity.
 */
using UnityEngine;

public class CastleDestroy : MonoBehaviour 
{
	private SpriteRenderer _sprite;
	private Color		   color;
	private float		   speed = 0.5f;
	public	Material	   MaterialLight;

	void Start()
	{
		// Level-specific tweaks to sorting order and material are applied before the color is
		// captured.
		if (LevelSettings.level == 32)
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = -2;

		if(LevelSettings.level == 41)
			gameObject.GetComponent<SpriteRenderer>().material = MaterialLight;

		_sprite = gameObject.GetComponent<SpriteRenderer>();
		color = _sprite.color;
	}

	void Update()
	{
		if(color.a != 0)
		{
			color.a -= speed * Time.deltaTime;	
		}

		// The check uses <= because the last decrement usually lands below zero.
		if(color.a <= 0)
		{
			Destroy(gameObject);
		}
		
		_sprite.color = color;
	}
}
