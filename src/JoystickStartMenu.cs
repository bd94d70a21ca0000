/*
 * Holds inspector references to the start menu's start and levels buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoystickStartMenu : MonoBehaviour {

	public Button ButtonStart, ButtonLevels; // кнопки
}
