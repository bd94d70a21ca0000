/*
 * Closes the banner by destroying the object two levels above this one and the linked
 * BannerActivate.
 */
using UnityEngine;
using UnityEngine.UI;
using PulverizeIt;

public class CloseBanner : MonoBehaviour
{

	public GameObject BannerActivate;

    public void Close()
    {
		Destroy (gameObject.transform.parent.parent.gameObject);
		Destroy (BannerActivate);
    }
}
