/*
 * When the player enters this trigger, leaves a flash at the key's position and deactivates the
 * key.
 */
using UnityEngine;

public class KeyDestroy: MonoBehaviour
{
    public GameObject Flash;
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.CompareTag("Player"))
        {
			Instantiate (Flash, gameObject.transform.position, Quaternion.identity);
			gameObject.SetActive (false);
        }
    }

}
