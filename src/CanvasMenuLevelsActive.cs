/*
 * Switches between the main menu canvas and the level-select canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasMenuLevelsActive : MonoBehaviour {

	public GameObject  CanvasMenu, CanvasLevels, BlackFon;
	public ValueForLevelMenu ValueForLevelMenu;
	public GameObject LevelPanel, Point_1;

	public void MenuToLevels()
	{
		ButtonAudioSource.AudioButton();

		CanvasLevels.SetActive(true);
		CanvasMenu.SetActive(false);
		BlackFon.SetActive(true);
	}

	public void LevelsToMenu()
	{
		ButtonAudioSource.AudioButton();
		
		CanvasLevels.SetActive(false);
		CanvasMenu.SetActive(true);
		BlackFon.SetActive(true);

		// Going back resets the level pager in ValueForLevelMenu to its first page: the count is
		// zero, no move is pending, the panel sits back at Point_1 and the right arrow is shown
		// again.
		ValueForLevelMenu.count = 0;
		ValueForLevelMenu.moveLeft = false;
		ValueForLevelMenu.moveRight = false;
		LevelPanel.transform.position = Point_1.transform.position;

		ValueForLevelMenu.ButtonRight.gameObject.GetComponent<Image>().enabled = true;
		ValueForLevelMenu.ButtonRight.gameObject.transform.GetChild(0).GetComponent<Image>().enabled=true;
	}

}
