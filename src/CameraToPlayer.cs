/*
 * Each frame snaps this object to the player's x and y, keeping z fixed at -10.
 */
using UnityEngine;

public class CameraToPlayer : MonoBehaviour
{
    public GameObject Player;

    void Update()
    {
        gameObject.transform.position = new Vector3(Player.transform.position.x, Player.transform.position.y, -10);
    }
}
