/*
 * Holds the label and the lock overlay of one spawned level button.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour {

    public Text LevelText;
    public GameObject Locked;
}
