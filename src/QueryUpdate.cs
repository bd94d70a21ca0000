/*
 * Compares a version read from the downloaded settings with this build's 1.0. It either shows
 * three update notices or destroys them together with itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text.RegularExpressions;

public class QueryUpdate : MonoBehaviour
{

	private string url = "http://config.example/settings";
	public GameObject UpdateBanner;
	public GameObject UpdateNoticeLevelMenu;
	public GameObject UpdateNoticeRight;

	private string text;
	private string version;
	private WWW www;
	private WWW wwwImage;
	private bool txtFlag = true;

	private float originalVersion = 1.0f;

	IEnumerator Start ()
	{
		www = new WWW (url);

		yield return www;

		if (txtFlag) 
		{
			text = www.text;

			version = Regex.Match (text, @"(?<=VERSIONONELEVEL)(.*)(?=VERSIONONELEVEL)").ToString();

			// With no version marker there is nothing to compare, so everything is removed.
			if (version == string.Empty) 
			{
				Destroy (gameObject);
				Destroy (UpdateBanner);
				Destroy (UpdateNoticeLevelMenu);
				Destroy (UpdateNoticeRight);
			}

			else if (float.Parse(version, System.Globalization.CultureInfo.InvariantCulture) > originalVersion) 
			{
				// The version is parsed with the invariant culture, so 1.1 reads the same on any
				// locale. A version of 1.1 is above 1.0 and shows the notices, while 1.0 does not.
				// Text that is not a number throws, which leaves all three objects as they are.
				UpdateBanner.SetActive (true);
				UpdateNoticeLevelMenu.SetActive (true);
				UpdateNoticeRight.SetActive (true);
			}

			else 
			{
				Destroy (gameObject);
				Destroy (UpdateBanner);
				Destroy (UpdateNoticeLevelMenu);
				Destroy (UpdateNoticeRight);
			}
		}
	}
}
