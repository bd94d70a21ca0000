/*
 * Handles a tap on the promo banner by opening the link QueryBanner downloaded when it is a web
 * address, then removes the banner either way.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using PulverizeIt;

public class ClickBanner : MonoBehaviour
{

	public GameObject BannerActivate;

    public void Click()
    {
		if (IsWebUrl (QueryBanner.URLGoogle))
		{
			Application.OpenURL (QueryBanner.URLGoogle);
		}
		Destroy (gameObject.transform.parent.gameObject);
		Destroy (BannerActivate);
    }

	private static bool IsWebUrl (string value)
	{
		Uri uri;
		// Relative or unparseable text, a scheme other than http or https, and a link not yet set
		// all give false.
		return Uri.TryCreate (value, UriKind.Absolute, out uri)
			&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
	}
}
