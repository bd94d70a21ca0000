using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu captions in the saved language: the Start and Levels buttons' texts and font.
/// </summary>
public class LangSystem : MonoBehaviour {

	public JoystickStartMenu StartMenu;
	public Font fontEN, fontRU, fontIT, fontFR, fontSP, fontGR, fontPR, fontJA, fontCH, fontKO;

	void Start ()
	{
		LangLoad ();
	}

	public void LangLoad ()
	{
		// With no code stored, English is stored, so the language button has a code to move on from.
		if (PlayerPrefs.GetString("Language") == "")
		{
			PlayerPrefs.SetString("Language", "EN");
		}

		if (PlayerPrefs.GetString("Language") == "RU") {
			Captions (fontRU, "Старт", "Уровни");
		}
		if (PlayerPrefs.GetString("Language") == "EN") {
			Captions (fontEN, "Start", "Levels");
		}
		if (PlayerPrefs.GetString("Language") == "IT") {
			Captions (fontIT, "Inizio", "Livelli");
		}
		if (PlayerPrefs.GetString("Language") == "FR") {
			Captions (fontFR, "Début", "Niveaux");
		}
		if (PlayerPrefs.GetString("Language") == "SP") {
			Captions (fontSP, "Comenzar", "Niveles");
		}
		if (PlayerPrefs.GetString("Language") == "GR") {
			Captions (fontGR, "Starten", "Ebenen");
		}
		if (PlayerPrefs.GetString("Language") == "PR") {
			Captions (fontPR, "Começar", "Níveis");
		}
		if (PlayerPrefs.GetString("Language") == "JA") {
			Captions (fontJA, "スタート", "レベル");
		}
		if (PlayerPrefs.GetString("Language") == "CH") {
			Captions (fontCH, "开始", "关卡");
		}
		if (PlayerPrefs.GetString("Language") == "KO") {
			Captions (fontKO, "시작", "레벨");
		}
	}

	/// <summary>
	/// Each button's caption is the Text on its first child.
	/// </summary>
	void Captions (Font font, string start, string levels)
	{
		Text startText = StartMenu.ButtonStart.transform.GetChild(0).GetComponent<Text>();
		Text levelsText = StartMenu.ButtonLevels.transform.GetChild(0).GetComponent<Text>();
		startText.font = font;
		startText.text = start;
		levelsText.font = font;
		levelsText.text = levels;
	}
}
