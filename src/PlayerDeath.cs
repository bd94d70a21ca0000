/*
 * Fades the death sprite at 1 alpha a second and reloads the current scene once it is transparent,
 * about one second after starting fully opaque.
 */
using UnityEngine;

public class PlayerDeath : MonoBehaviour {

	private SpriteRenderer _sprite;
	private Color color;
	private bool isGround;

	private float speed = 1f;

	private void Start ()
	{
		_sprite = gameObject.GetComponent<SpriteRenderer> ();
		color = _sprite.color;
	}

	private void Update ()
	{

		if (color.a != 0) {
			color.a -= speed * Time.deltaTime;
		}

		if (color.a <= 0) {
			// Reloads by the index of the loaded scene, which restarts the level.
			Application.LoadLevel (Application.loadedLevel);
		}

		_sprite.color = color;

	}

	void OnCollisionStay2D (Collision2D collis)
	{

		if (collis.gameObject.CompareTag ("Ground"))
		{

			isGround = true;
		}
	}

}
