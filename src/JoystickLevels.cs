/*
 * Holds inspector references to the level screen's menu and arrow buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoystickLevels: MonoBehaviour {

	public Button ButtonMenu, ButtonRight, ButtonLeft; // кнопки
}
