/*
 * Closes the star prompt or opens the mail prompt through animator flags, and clears
 * LevelSettings.starCanvasFlag in both cases.
 */
using UnityEngine;

public class ButtonStarNo : MonoBehaviour {

	public Animator StarAnimator;
	public Animator MailAnimator;

	public void StartingOpenCanvasForStar()
	{
		StarAnimator.SetBool("Star", false);
		LevelSettings.starCanvasFlag = false;
	}

	public void StartingOpenCanvasForMail()
	{
		MailAnimator.SetBool("Mail", true);
		LevelSettings.starCanvasFlag = false;
	}
}
