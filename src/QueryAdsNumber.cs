/*
 * Downloads a settings text and stores in PlayerPrefs the ad number found between ADSNUMONELEVEL
 * markers, which Ads.Awake reads the next time it runs.
 */
using System.Collections;
using UnityEngine;
using System.Text.RegularExpressions;

public class QueryAdsNumber : MonoBehaviour
{
	private string url = "http://config.example/settings";
	private string text;
	private string number;
	private WWW www;
	private WWW wwwImage;
	private bool txtFlag = true;

	IEnumerator Start ()
	{
		www = new WWW (url);

		yield return www;

		if (txtFlag) {
			text = www.text;
			// The lookarounds keep the markers out of the match, and both markers must be on one
			// line.
			number = Regex.Match (text, @"(?<=ADSNUMONELEVEL)(.*)(?=ADSNUMONELEVEL)").ToString();

			// Values 0, 1, 3, 4, 5 and 6 are stored, and anything else, a missing marker included,
			// stores 2.
			if (number == "0" || number == "1" || number == "3" || number == "4" || number == "5" || number == "6") {
				PlayerPrefs.SetInt ("AdsNumber", int.Parse (number));
			} else if (number != "0" || number != "1" || number != "3" || number != "4") {
				PlayerPrefs.SetInt ("AdsNumber", 2);
			}
		}
	}
}
