/*
 * Drives the main menu's exit and rating panels. Each opener plays the button sound, activates its
 * canvas, sets an Animator bool and shows the background. Each return method plays the sound, sets
 * an Animator bool and reactivates the starting menu. Escape opens the exit panel only while the
 * starting menu is active and the star and mail canvases are closed. ExitYes runs the exit return
 * path before quitting.
 */
using UnityEngine;

public class MenuToExit : MonoBehaviour 
{

	public GameObject 		CanvasExit;
	public GameObject		CanvasStar;
	public GameObject 		CanvasStartingMenu;
	public GameObject 		CanvasMail;
	public Animator 		StarAnimator;
	public Animator			ExitAnimator;
	public Animator			MailAnimator;
	public GameObject		BackGround;
	public GameObject		MyBanner; 

	public void ExitOpenCanvas()
	{
		ButtonAudioSource.AudioButton ();
		CanvasExit.SetActive(true);
		ExitAnimator.SetBool("Exit", true);
		BackGround.SetActive(true);
	}

	public void StarOpenCanvas()
	{
		ButtonAudioSource.AudioButton ();
		CanvasStar.SetActive(true);
		StarAnimator.SetBool("Star", true);
		// Children 5 to 9 of Stars are hidden on every opening, so the panel always starts without
		// them.
		CanvasStar.transform.FindChild("Stars").GetChild(5).gameObject.SetActive(false);
		CanvasStar.transform.FindChild("Stars").GetChild(6).gameObject.SetActive(false);
		CanvasStar.transform.FindChild("Stars").GetChild(7).gameObject.SetActive(false);
		CanvasStar.transform.FindChild("Stars").GetChild(8).gameObject.SetActive(false);
		CanvasStar.transform.FindChild("Stars").GetChild(9).gameObject.SetActive(false);
		BackGround.SetActive(true);
	}

	public void StartingOpenCanvasForStar()
	{  	
		ButtonAudioSource.AudioButton ();
		StarAnimator.SetBool("Star", false);
		CanvasStartingMenu.SetActive(true);
	}
	public void StartingOpenCanvasForExit()
	{  	
		ButtonAudioSource.AudioButton ();
		ExitAnimator.SetBool("Exit", false);
		CanvasStartingMenu.SetActive(true);
	}
	public void StartingOpenCanvasForMail()
	{  	
		ButtonAudioSource.AudioButton ();
		MailAnimator.SetBool("Mail", true);
		CanvasStartingMenu.SetActive(true);
	}

	public void ExitYes()
	{
		StartingOpenCanvasForExit ();
		// Application.Quit does nothing inside the editor, so this only closes a built player.
		Application.Quit();
	}

	void Update () 
	{
		// GetKeyDown is true only in the frame the key goes down, so a held key opens the panel once.
		if ((Input.GetKeyDown(KeyCode.Escape)) && CanvasStar.activeSelf == false && CanvasStartingMenu.activeSelf == true && CanvasMail.activeSelf == false)
			ExitOpenCanvas();
	}
}
