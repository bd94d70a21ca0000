/*
 * Moves a key by device tilt. When the player touches it, it activates the door, plays the door
 * animation, leaves a flash effect and hides the key.
 */
using UnityEngine;

public class KeyAcceleration : MonoBehaviour 
{
	public GameObject Door;
	public GameObject Flash;
	Vector3 acceleration;
	float speed = 100;
	void Start () 
	{
		acceleration = Input.acceleration;
		// Velocity is tilt times 100 times the frame delta.
		gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(acceleration.x, acceleration.y) * speed * Time.deltaTime;
	}
	
	void FixedUpdate () 
	{
		acceleration = Input.acceleration;
		// Inside FixedUpdate, deltaTime is the fixed step, so with 0.02 s a full 1g tilt gives 1 *
		// 100 * 0.02 = 2 units per second.
		gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(acceleration.x, acceleration.y) * speed * Time.deltaTime;
	}

	void OnCollisionEnter2D(Collision2D collider)
	{
		if(collider.gameObject.CompareTag("Player"))
		{
			// The door is activated before Play so its Animation component can run.
			if(Door.activeSelf == false)
				Door.SetActive(true);
			Door.GetComponent<Animation>().Play(LevelSettings.doorAnimPlay);
			Instantiate (Flash, gameObject.transform.position, Quaternion.identity);
			gameObject.SetActive (false);
		}
    }
}
