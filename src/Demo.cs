/*
 * Sends the text typed in Body as feedback through Mail, with a Russian subject when the saved
 * language is RU and an English one otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Demo : MonoBehaviour
{

	public InputField Body;

	public void SendMail ()
	{

		if (PlayerPrefs.GetString ("Language") == "RU") {
			Mail.SendMail ("feedback@game.example", "Обратная связь - One Level", Body.text);
		} else {
			Mail.SendMail ("feedback@game.example", "Feedback - One Level", Body.text);
		}
	}
}
