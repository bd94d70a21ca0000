/*
 * At start, plays this object's audio when the Music preference is On and stops it when it is Off.
 * Other values leave it untouched.
 */
using UnityEngine;

public class Flash : MonoBehaviour
{
    void Start ()
    {
        if(PlayerPrefs.GetString("Music") == "Off")
            gameObject.GetComponent<AudioSource>().Stop();
        else if (PlayerPrefs.GetString("Music") == "On")
            gameObject.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Removes the whole object when called.
    /// </summary>
    public void DestroyFlash()
    {
        Destroy(gameObject);
    }
}
