/*
 * Each method plays the button sound, then opens a fixed external link for one network: VK,
 * Twitter, Facebook or Telegram.
 */
using UnityEngine;

public class Social : MonoBehaviour 
{
	public void VK()
	{
		ButtonAudioSource.AudioButton();
		Application.OpenURL ("http://bit.ly/vkSYMEBEXStudio");
	}
	public void Twitter()
	{
		ButtonAudioSource.AudioButton();
		Application.OpenURL ("http://bit.ly/twSYMEBEXStudio");
	}
	public void Facebook()
	{
		ButtonAudioSource.AudioButton();
		Application.OpenURL ("http://bit.ly/fbSYMEBEXStudio");
	}
	public void Telegram()
	{
		ButtonAudioSource.AudioButton();
		Application.OpenURL ("http://bit.ly/tgSYMEBEXStudio");
	}
}
