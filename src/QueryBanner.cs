/*
 * Downloads a settings text and reads a link, an image address and a switch from marked sections.
 * When the switch matches, the banner moves later among its siblings, and its image is downloaded
 * into the Image on its second child. Only after that is the banner activated. Otherwise the
 * banner and this object are destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class QueryBanner : MonoBehaviour
{

	public GameObject MyBanner;
	private string url = "http://config.example/settings";
	private string text;
	/// <summary>
	/// Static so that ClickBanner can read the link; it stays null until the download finishes.
	/// </summary>
	public static string URLGoogle;
	private string URLImage;
	private string proverkaSite;
	private string urlImage;
	private WWW www;
	private WWW wwwImage;
	private bool txtFlag = true;
	private bool imgFlag = true;

	IEnumerator Start ()
	{
		www = new WWW (url);

		yield return www;

		if (txtFlag) 
		{
			text = www.text;

			URLGoogle = Regex.Match (text, @"(?<=ONELEVELURL)(.*)(?=ONELEVELURL)").ToString();
			URLImage = Regex.Match (text, @"(?<=ONELEVELIMG)(.*)(?=ONELEVELIMG)").ToString();
			proverkaSite = Regex.Match (text, @"(?<=RTUSTUDIOSTARTONELEVEL)(.*)(?=RTUSTUDIOSTARTONELEVEL)").ToString();

			if (proverkaSite == "Вкл") 
			{
				MyBanner.transform.SetSiblingIndex (60);
				StartCoroutine (Click ());		
				// Both branches reset the MyBanner setting to 0.
				PlayerPrefs.SetInt ("MyBanner", 0);
			} 
			else 
			{
				Destroy (gameObject);
				Destroy (MyBanner);
				PlayerPrefs.SetInt ("MyBanner", 0);
			}
		}
	}

	IEnumerator Click()
	{	
			urlImage = URLImage;
			wwwImage = new WWW (urlImage);
			yield return wwwImage;

			if (imgFlag) 
			{
				MyBanner.transform.GetChild (1).GetComponent<Image> ().material.mainTexture = wwwImage.texture;
			}
			MyBanner.SetActive (true);
	}
}
