/*
 * On a click during level 39, saves an open-door flag, shows the flash object and destroys itself.
 */
using UnityEngine;

public class KeyMenu : MonoBehaviour {
    
    public GameObject Flash;
   
	public void KeyClick () {
        if (PlayerPrefs.GetInt("level") == 39 || PlayerPrefs.GetInt("levelButton") == 39)
        {
            PlayerPrefs.SetString("KeyMenu", "OpenDoor");
            Flash.SetActive(true);
            // Removing the object stops further clicks on this key.
            Destroy(gameObject);
        }
     }
}
