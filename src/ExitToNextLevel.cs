/*
 * When the player or a Finish-tagged object enters this trigger, it counts exits toward an
 * interstitial ad and advances the saved level progress. It then reloads the current scene, or
 * after the last level it loads the end scene.
 */
using UnityEngine;

public class ExitToNextLevel : MonoBehaviour 
{
	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.CompareTag ("Player") || collider.gameObject.CompareTag ("Finish")) 
		{
			if(LevelSettings.level != LevelSettings.maxLevel)
			{
				// The counter runs from 0 up to quantityInterstitial. With 3, exits one to three
				// raise it to 3 and the fourth shows the ad and resets it to 0.
				if(PlayerPrefs.GetInt ("Interstitial") >= Ads.quantityInterstitial)
				{
					Ads.InterstitalTun();
					PlayerPrefs.SetInt ("Interstitial", 0);
					Debug.Log(PlayerPrefs.GetInt ("Interstitial"));
				}
				else
				{
					PlayerPrefs.SetInt ("Interstitial", PlayerPrefs.GetInt ("Interstitial") + 1);
					Debug.Log(PlayerPrefs.GetInt ("Interstitial"));
				}	
				// When both keys match, level becomes the next level and levelButton increments.
				// Otherwise only levelButton moves forward, and only if it is above 0.
				if(PlayerPrefs.GetInt ("levelButton") == PlayerPrefs.GetInt ("level"))
				{
					PlayerPrefs.SetInt ("level", LevelSettings.level + 1);
					PlayerPrefs.SetInt ("levelButton", PlayerPrefs.GetInt ("levelButton") + 1);
				}
				else if(PlayerPrefs.GetInt ("levelButton") > 0)
				{
					PlayerPrefs.SetInt ("levelButton", PlayerPrefs.GetInt ("levelButton") + 1);
				}
				Application.LoadLevel (Application.loadedLevel);
			}
			else 
			{
				Application.LoadLevel("end");
			}
		}
	}
}
