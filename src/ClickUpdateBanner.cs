/*
 * Opens the game's store page when the update banner is tapped.
 */
using UnityEngine;
using UnityEngine.UI;
using PulverizeIt;

public class ClickUpdateBanner : MonoBehaviour
{

    public void Click()
    {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.SYMEBEX.OneLevel");
    }
}
