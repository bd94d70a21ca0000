/*
 * Plays the click sound, then opens a fixed store page link.
 */
using UnityEngine;

public class ButtonGP : MonoBehaviour {

	public void Click()
	{
		ButtonAudioSource.AudioButton();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.SYMEBEX.OneLevel");
	}
}
