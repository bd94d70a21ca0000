/*
 * Runs the options screen. At start it sets the music and flag icons from the saved Music and
 * Language values. Its two handlers toggle music on the menu AudioSource and step through ten
 * language codes. In every branch the new icon and the new PlayerPrefs value are set together, so
 * the two stay in step.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoystickOptions : MonoBehaviour {

	public Button ButtonMusic, ButtonLanguage; // кнопки
	public LangSystem LangSys;
	public GameObject MenuAudioObject;
	public Sprite MusicOn, MusicOff, LangRU, LangEN, LangIT, LangFR, LangSP, LangGR, LangPR, LangJA, LangCH, LangKO;

	int languaNumber;
	void Start () 
	{
		// An unset or unknown Music value matches neither branch and leaves the icon as authored.
		if (PlayerPrefs.GetString("Music") == "Off")
		{
			ButtonMusic.transform.GetChild(0).GetComponent<Image>().sprite = MusicOff;
		}
		else if (PlayerPrefs.GetString("Music") == "On")
		{
			ButtonMusic.transform.GetChild(0).GetComponent<Image>().sprite = MusicOn;
		}

		// Each of the ten codes maps to its own sprite; any other code, including an unset one,
		// leaves the language icon unchanged.
		if (PlayerPrefs.GetString("Language") == "RU")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangRU;
		}
		else if (PlayerPrefs.GetString("Language") == "EN")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangEN;
		}
		else if (PlayerPrefs.GetString("Language") == "IT")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangIT;
		}
		else if (PlayerPrefs.GetString("Language") == "FR")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangFR;
		}
		else if (PlayerPrefs.GetString("Language") == "SP")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangSP;
		}
		else if (PlayerPrefs.GetString("Language") == "GR")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangGR;
		}
		else if (PlayerPrefs.GetString("Language") == "PR")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangPR;
		}
		else if (PlayerPrefs.GetString("Language") == "JA")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangJA;
		}
		else if (PlayerPrefs.GetString("Language") == "CH")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangCH;
		}
		else if (PlayerPrefs.GetString("Language") == "KO")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangKO;
		}
	}

	//Music
	public void MusicOnOff()
	{
		ButtonAudioSource.AudioButton();

		// Turning music on calls Play, and turning it off calls Stop rather than Pause, so the
		// menu track starts again from the beginning.
		if (PlayerPrefs.GetString("Music") == "Off")
		{
			ButtonMusic.transform.GetChild(0).GetComponent<Image>().sprite = MusicOn;
			PlayerPrefs.SetString("Music","On");
			MenuAudioObject.GetComponent<AudioSource>().Play();
		}
		else if (PlayerPrefs.GetString("Music") == "On")
		{
			ButtonMusic.transform.GetChild(0).GetComponent<Image>().sprite = MusicOff;
			PlayerPrefs.SetString("Music","Off");
			MenuAudioObject.GetComponent<AudioSource>().Stop();
		}
	}

	
	//LANGUAGE
	public void LanguageOnOff()
	{
		ButtonAudioSource.AudioButton();

		// Each press moves one step along the cycle EN, RU, IT, SP, FR, GR, PR, JA, CH, KO and
		// back to EN, which is not the order Start checks in. An empty or unknown code matches no
		// branch, so the language stays as it was.
		if (PlayerPrefs.GetString("Language") == "EN")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangRU;
			PlayerPrefs.SetString("Language","RU");
			
		}
		else if (PlayerPrefs.GetString("Language") == "RU")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangIT;
			PlayerPrefs.SetString("Language","IT");
			
		}
		else if (PlayerPrefs.GetString("Language") == "IT")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangSP;
			PlayerPrefs.SetString("Language","SP");
			
		}
		else if (PlayerPrefs.GetString("Language") == "SP")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangFR;
			PlayerPrefs.SetString("Language","FR");
			
		}

		else if (PlayerPrefs.GetString("Language") == "FR")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangGR;
			PlayerPrefs.SetString("Language","GR");
			
		}
		else if (PlayerPrefs.GetString("Language") == "GR")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangPR;
			PlayerPrefs.SetString("Language","PR");
			
		}
		else if (PlayerPrefs.GetString("Language") == "PR")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangJA;
			PlayerPrefs.SetString("Language","JA");
			
		}
		else if (PlayerPrefs.GetString("Language") == "JA")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangCH;
			PlayerPrefs.SetString("Language","CH");
			
		}
		else if (PlayerPrefs.GetString("Language") == "CH")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangKO;
			PlayerPrefs.SetString("Language","KO");
			
		}
		else if (PlayerPrefs.GetString("Language") == "KO")
		{
			ButtonLanguage.transform.GetChild(0).GetComponent<Image>().sprite = LangEN;
			PlayerPrefs.SetString("Language","EN");			
		}

		// Runs on every press after the new code is saved, and also when no branch matched.
		LangSys.LangLoad();
	}

	
}
