/*
 * Shares a screenshot with a localized invitation text on Android. ButtonShare picks the message,
 * hides the pause menu's drawing through PauseVisible, and starts ShareScreenshot unless a capture
 * is already running. The coroutine waits for the frame to finish, saves the screen as a
 * time-stamped PNG in persistent storage, passes it to an Android send intent and shows the menu
 * again. isProcessing is the only guard against overlapping captures.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class ButtonsShare : MonoBehaviour {

    private bool isProcessing;
	public GameObject MenuPause, Point;
	public GameObject PauseBackGround;
    private string message;
    public GameObject Door;
	
	public void ButtonShare()
	{
		ButtonAudioSource.AudioButton();

        // Any Language value other than RU, including an unset one, gets the English text.
        if (PlayerPrefs.GetString("Language") == "RU")
        {
            message = "Помоги мне пройти уровень! \n\"One Level: Stickman Jailbreak\" - https://play.google.com/store/apps/details?id=com.SYMEBEX.OneLevel";
        }
        else
        {
            message = "Help me to pass the level! \n\"One Level: Stickman Jailbreak\" - https://play.google.com/store/apps/details?id=com.SYMEBEX.OneLevel";
        }

        // The menu is hidden before the capture so it stays out of the image; while a capture is
        // already running, that coroutine shows the menu again.
        PauseVisible(false);

        if (!isProcessing)
        {
            StartCoroutine(ShareScreenshot());
        }

        // When either saved level counter is 48, the door clip named by LevelSettings.doorAnimPlay
        // is replayed.
        if (PlayerPrefs.GetInt("level") == 48 || PlayerPrefs.GetInt("levelButton") == 48)
        {
            Door.GetComponent<Animation>().Play(LevelSettings.doorAnimPlay);
        }


    }

    /// <summary>
    /// Start the screenshot sharing process
    /// </summary>
    public IEnumerator ShareScreenshot()
    {
        isProcessing = true;
        //wait for graphics to render
        yield return new WaitForEndOfFrame();

        try
        {
            //create the texture
			Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);

            //put buffer into texture
            screenTexture.ReadPixels(
            new Rect(0f, 0f, Screen.width, Screen.height), 0 , 0);
            // ReadPixels reads what has been rendered, which is why the coroutine waits for the
            // end of the frame; Apply then commits the pixels before encoding.
            screenTexture.Apply();

            //convert to png
            byte[] bytes = screenTexture.EncodeToPNG();
            // The texture is destroyed as soon as its PNG bytes exist, so no screen-sized texture
            // is left behind after each share.
            Destroy(screenTexture);

            // The name goes down to the second, so two shares within the same second write to the
            // same file.
            string LocalfilePath = Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");

            //write to the device
            File.WriteAllBytes(LocalfilePath, bytes);

            // In the editor only the file is written; the intent calls need the Android player.
            if (!Application.isEditor)
            {
                AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
                AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
                intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
                AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
				// The stream extra is a file URI built from the saved local path.
				AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + LocalfilePath);
				intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
                intentObject.Call<AndroidJavaObject>("setType", "text/plain");
                intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), string.Empty + message);
                intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");

                // This setType replaces the earlier text/plain, so the intent is sent with the
                // image/jpeg type.
                intentObject.Call<AndroidJavaObject>("setType", "image/jpeg");

                AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
                currentActivity.Call("startActivity", intentObject);
            }
        }
        catch (System.Exception e)
        {
            // On failure the exception is logged and the menu is shown again; the lines after the
            // catch then repeat the same reset.
            Debug.LogException(e);
            isProcessing = false;
            PauseVisible(true);
        }

        isProcessing = false;
        PauseVisible(true);
    }

	/// <summary>
	/// Toggles the Image and Text components rather than the GameObjects, so the menu's objects and
	/// layout stay active and only their drawing changes; the child indices must match the menu's
	/// hierarchy, or GetChild throws.
	/// </summary>
	private void PauseVisible(bool value)
    {
		PauseBackGround.SetActive(value);
        MenuPause.transform.GetChild(0).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().enabled = value;

        MenuPause.transform.GetChild(1).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(1).GetChild(0).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().enabled = value;

        MenuPause.transform.GetChild(2).GetChild(0).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(2).GetChild(1).GetComponent<Text>().enabled = value;

        MenuPause.transform.GetChild(2).GetChild(2).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(2).GetChild(3).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(2).GetChild(3).GetChild(0).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(2).GetChild(4).GetComponent<Image>().enabled = value;
        MenuPause.transform.GetChild(2).GetChild(4).GetChild(0).GetComponent<Image>().enabled = value;
}
}
