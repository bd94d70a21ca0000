/*
 * Controls the rate button on the star panel. Each frame, it is interactable and opaque while any
 * of the first five gold-star buttons is active, and disabled with the original color otherwise.
 * ClickRate clears the feedback text and stores StarGo as 2. If the fourth or fifth gold star is
 * active, it opens an external link and closes the star panel; otherwise it swaps to the mail
 * canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rate : MonoBehaviour 
{
	private Image   	_image;
	private Color  		color255;
	private Color		color127;

	public GameObject  MailCanvas;
	public InputField  Feedback;
	public GameObject  StarCanvas;
	public Button[]    StarsGold;

	void Start () 
	{
		_image   = gameObject.GetComponent<Image>();
		color255 = _image.color;
		// Both colors start as the image's color; only color255 later gets its alpha changed, so
		// color127 keeps the original alpha.
		color127 = _image.color;
	}

	void Update () 
	{
		// Reads indexes 0 to 4, so StarsGold needs at least five elements.
		if(StarsGold[0].gameObject.activeSelf ||
		   StarsGold[1].gameObject.activeSelf ||
		   StarsGold[2].gameObject.activeSelf ||
		   StarsGold[3].gameObject.activeSelf ||
		   StarsGold[4].gameObject.activeSelf) 
		{
			gameObject.GetComponent<Button>().interactable = true;
			// Color alpha uses a 0 to 1 scale, so 255 is past full opacity.
			color255.a = 255f;
			_image.color = color255;
			_image.transform.GetChild(0).GetComponent<Text>().color = color255;
		}
		else
		{
			gameObject.GetComponent<Button>().interactable = false;
			_image.color = color127;
			_image.transform.GetChild(0).GetComponent<Text>().color = color127;
		}
	}

	public void ClickRate()
	{
		Feedback.text = string.Empty;
		PlayerPrefs.SetInt ("StarGo", 2);
		ButtonAudioSource.AudioButton();

		if(StarsGold[3].gameObject.activeSelf ||
		   StarsGold[4].gameObject.activeSelf)
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.SYMEBEX.OneLevel");
			StarCanvas.GetComponent<Animator> ().SetBool ("Star", false);
			LevelSettings.starCanvasFlag = false;
		}
		else
		{
			MailCanvas.GetComponent<Animator> ().SetBool ("Mail", false);
			MailCanvas.SetActive (true);
			StarCanvas.SetActive (false);
		}
	}
}
