/*
 * Lights a rating in gold stars, reading the clicked object's name as the number of stars to show.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonStars : MonoBehaviour {

	public Button[] StarsGold, StarsSilva;
	
	public void ClickStar()
	{
		FalseStarsGold ();
		// An object named 3 first hides every gold star and then shows the first three; a name
		// that is not a number throws, and a count above the array length runs past its end.
		TrueStarsGold (System.Convert.ToInt32(gameObject.name));
	}

	void FalseStarsGold()
	{
		for (int i=0; i<StarsGold.Length; i++) 
		{
			StarsGold[i].gameObject.SetActive(false);
		}
	}

	void TrueStarsGold(int value)
	{
		for (int i = 0; i<value; i++) 
		{
			StarsGold[i].gameObject.SetActive(true);
		}
	}
}
