/*
 * Connects the game to the Appodeal ad SDK. Awake picks an interstitial count from saved settings
 * and asks for Android permissions. Start initializes interstitial, banner and video ads and
 * registers this object for interstitial and video callbacks. The static show and hide helpers
 * rely on that setup, and a finished video passes its reward to the linked ButtonHelp.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class Ads : MonoBehaviour, IBannerAdListener, IInterstitialAdListener, IPermissionGrantedListener, INonSkippableVideoAdListener
{

	private string appKey = "YOUR_APPODEAL_APP_KEY";

	public ButtonHelp ButtonHelp;

	/// <summary>
	/// Static so other scripts can read it without a reference; it is set on each Awake.
	/// </summary>
	public static int quantityInterstitial;

	void Awake ()
	{

		// Saved values 0, 1, 3, 4, 5 and 6 are copied as they are, and any other value, 2
		// included, gives 2. A missing key reads as 0, so a first run gets 0.
		if (PlayerPrefs.GetInt ("AdsNumber") == 0 || PlayerPrefs.GetInt ("AdsNumber") == 1 || PlayerPrefs.GetInt ("AdsNumber") == 3 || PlayerPrefs.GetInt ("AdsNumber") == 4 || PlayerPrefs.GetInt ("AdsNumber") == 5 || PlayerPrefs.GetInt ("AdsNumber") == 6)
		{
			quantityInterstitial = PlayerPrefs.GetInt ("AdsNumber");

		} else if (PlayerPrefs.GetInt ("AdsNumber") == 2 || PlayerPrefs.GetInt ("AdsNumber") != 0 || PlayerPrefs.GetInt ("AdsNumber") != 1 || PlayerPrefs.GetInt ("AdsNumber") != 3 || PlayerPrefs.GetInt ("AdsNumber") != 4 || PlayerPrefs.GetInt ("AdsNumber") != 5 || PlayerPrefs.GetInt ("AdsNumber") != 6) {
			
			quantityInterstitial = 2;
		}

		// The answers arrive in writeExternalStorageResponse and accessCoarseLocationResponse
		// below.
		Appodeal.requestAndroidMPermissions (this);
	}

	void Start ()
	{

		// The ad types are bit flags combined with OR, so one call prepares all three.
		Appodeal.initialize (appKey, Appodeal.INTERSTITIAL | Appodeal.BANNER | Appodeal.NON_SKIPPABLE_VIDEO);

		Appodeal.setInterstitialCallbacks (this);
		Appodeal.setNonSkippableVideoCallbacks (this);
	}

	public static void InterstitalTun ()
	{
		Appodeal.show (Appodeal.INTERSTITIAL);
	}

	public static void BannerShowTun ()
	{
		Appodeal.show (Appodeal.BANNER_BOTTOM);
		Appodeal.setSmartBanners (false);
	}

	public static void BannerHideTun ()
	{
		Appodeal.hide (Appodeal.BANNER_BOTTOM);
	}

	public static void VIDEOREWARDTun ()
	{
		Appodeal.show (Appodeal.NON_SKIPPABLE_VIDEO);
	}

	#region nonSkippableVideo Callbacks

	public void onNonSkippableVideoLoaded ()
	{
		print ("Video loaded");
	}

	public void onNonSkippableVideoFailedToLoad ()
	{
		print ("Video failed");
	}

	public void onNonSkippableVideoShown ()
	{
		print ("Video shown");
	}

	public void onNonSkippableVideoClosed (bool value)
	{
		print ("Video closed");
	}

	public void onNonSkippableVideoFinished ()
	{
		// The reward is given only when the video plays to the end, because closing it early only
		// logs. ButtonHelp must be assigned in the Inspector.
		this.ButtonHelp.HelperToAnswerAfterVideo ();
	}

	#endregion

	#region banner callbacks

	public void onBannerLoaded (bool value)
	{
		print ("Banner loaded");
	}

	public void onBannerFailedToLoad ()
	{
		print ("Banner failed");
	}

	public void onBannerShown ()
	{
		print ("Banner opened");
	}

	public void onBannerClicked ()
	{
		print ("banner clicked");
	}

	#endregion

	#region interstitial callbacks

	public void onInterstitialLoaded (bool value)
	{
		print ("Interstitial loaded");
	}

	public void onInterstitialFailedToLoad ()
	{
		print ("Interstitial failed");
	}

	public void onInterstitialShown ()
	{
		print ("Interstitial opened");
	}

	public void onInterstitialClosed ()
	{
		print ("Interstitial closed");
	}

	public void onInterstitialClicked ()
	{
		print ("Interstitial clicked");
	}

	#endregion

	#region Permission callback
	public void writeExternalStorageResponse (int result)
	{
		// A result of 0 counts as granted, and every other value is logged as refused.
		if (result == 0) {
			print ("WRITE_EXTERNAL_STORAGE permission granted");
		} else {
			print ("WRITE_EXTERNAL_STORAGE permission grant refused");
		}
	}

	public void accessCoarseLocationResponse (int result)
	{
		if (result == 0) {
			print ("ACCESS_COARSE_LOCATION permission granted");
		} else {
			print ("ACCESS_COARSE_LOCATION permission grant refused");
		}
	}
	#endregion

}
