/*
 * Hides the background and the exit, star and mail canvases, then restores normal time.
 */
using UnityEngine;

public class ExitEndAnimation : MonoBehaviour {

	public GameObject BackGround, ExitCanvas, StarCanvas, MailCanvas;

	public void EndAnimation()
	{
		BackGround.SetActive (false);
		StarCanvas.SetActive (false);
		ExitCanvas.SetActive (false);
		MailCanvas.SetActive (false);
		Time.timeScale=1;
	}
}
