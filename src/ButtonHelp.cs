using UnityEngine;

/// <summary>
/// The game scene's Help button: a finished rewarded video shows the current level's answer.
/// </summary>
public class ButtonHelp : MonoBehaviour {

	// One answer object a level; Answers[0] is level 1.
	public GameObject[] Answers;

	public void Click ()
	{
		ButtonAudioSource.AudioButton ();
		Ads.VIDEOREWARDTun ();
	}

	/// <summary>
	/// Called by Ads only when the video was watched to its end.
	/// </summary>
	public void HelperToAnswerAfterVideo ()
	{
		Answers[LevelSettings.level - 1].SetActive (true);
	}
}
