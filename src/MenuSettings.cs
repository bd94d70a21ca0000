using UnityEngine;

/// <summary>
/// Sets the first-run defaults and the level-based unlocks when the menu opens.
/// </summary>
public class MenuSettings : MonoBehaviour {

	public GameObject Key;
	private string textButtonStart;

	void Start()
    {
        // если первый вход, то уровень 1 (так как этот скрипт во всех окнах с lvl)
		// левел для ростка, левелбаттон - для подсчета пройденных уровней (сколько реально раз он нажимал на окна)
		if (PlayerPrefs.GetInt("levelButton") == 0)
		{
			PlayerPrefs.SetInt("levelButton",1);
		}
		// A stored "level" of 0 means first run; both counters start at 1.
		if (PlayerPrefs.GetInt("level") == 0)
		{
			PlayerPrefs.SetInt("level",1);
		}
		else if (PlayerPrefs.GetInt("levelButton") >= 45 || PlayerPrefs.GetInt("level") >= 45)
		{ 
			PlayerPrefs.SetString("Thirty", "Open");
		}
        //если прошел Lvl 39, то дается ключ
        if (PlayerPrefs.GetInt("levelButton") == 39 || PlayerPrefs.GetInt("level") == 39)
		{
			Key.SetActive(true);
		}

		if (PlayerPrefs.GetInt("levelButton") == 39 || PlayerPrefs.GetInt("level") == 39)
		{
			PlayerPrefs.SetString("KeyMenu","CloseDoor");
		}
		//Music
		if (PlayerPrefs.GetInt("StartGame") == 0)
		{
			PlayerPrefs.SetString("Music", "On");
			PlayerPrefs.SetInt("StartGame",  1);
		}
    }

	//кнопка старт
	public void ToStart()
	{
		ButtonAudioSource.AudioButton();

		// Start resumes from the reached level; level 1 opens the instruction scene first.
		if (PlayerPrefs.GetInt("level") == 1)
		{
			Application.LoadLevel ("instruction");
			PlayerPrefs.SetInt ("levelButton", PlayerPrefs.GetInt ("level"));
		}
		else
		{
			PlayerPrefs.SetInt ("levelButton", PlayerPrefs.GetInt ("level"));
			Application.LoadLevel("game");
		}
	 }

}
