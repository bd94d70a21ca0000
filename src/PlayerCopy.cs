/*
 * A falling copy of the player that plays its audio when music is on. When it touches Ground it
 * loses its physics and fades out until it is destroyed.
 */
using UnityEngine;

public class PlayerCopy : MonoBehaviour
{
	private SpriteRenderer _sprite;
	private Color color;
	private bool isGround;

	private float speed = 0.3f;

	void Awake ()
	{
		if (PlayerPrefs.GetString ("Music") == "On")
		{
			gameObject.GetComponent <AudioSource> ().Play ();
		}
	}

	void Start ()
	{
		_sprite = gameObject.GetComponent<SpriteRenderer> ();
		color = _sprite.color;
	}

	void Update ()
	{

		if (isGround) {

			if (color.a != 0) {
				// At 0.3 alpha a second, a fully opaque sprite is gone after about 3.3 seconds.
				color.a -= speed * Time.deltaTime;
			}

			if (color.a <= 0) {
				Destroy (gameObject);
			}

			_sprite.color = color;
		}

	}

	private void OnTriggerEnter2D (Collider2D collider)
	{

		if (collider.gameObject.CompareTag ("Ground")) {

			isGround = true;
			Destroy (GetComponent<Rigidbody2D> ());
			Destroy (GetComponent<BoxCollider2D> ());

		}

	}

}
