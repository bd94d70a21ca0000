// Stand-in for the ad SDK: no ad service is reached. It calls the game's listeners as a finished
// ad would, answers the permission requests as granted, and keeps what was shown for a test to read.
using System.Collections.Generic;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
	public interface IBannerAdListener
	{
		void onBannerLoaded (bool isPrecache);
		void onBannerFailedToLoad ();
		void onBannerShown ();
		void onBannerClicked ();
	}

	public interface IInterstitialAdListener
	{
		void onInterstitialLoaded (bool isPrecache);
		void onInterstitialFailedToLoad ();
		void onInterstitialShown ();
		void onInterstitialClosed ();
		void onInterstitialClicked ();
	}

	public interface INonSkippableVideoAdListener
	{
		void onNonSkippableVideoLoaded ();
		void onNonSkippableVideoFailedToLoad ();
		void onNonSkippableVideoShown ();
		void onNonSkippableVideoFinished ();
		void onNonSkippableVideoClosed (bool finished);
	}

	public interface IPermissionGrantedListener
	{
		void writeExternalStorageResponse (int result);
		void accessCoarseLocationResponse (int result);
	}
}

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 1;
		public const int BANNER = 2;
		public const int BANNER_BOTTOM = 4;
		public const int NON_SKIPPABLE_VIDEO = 8;

		static IInterstitialAdListener interstitialListener;
		static INonSkippableVideoAdListener videoListener;

		/// <summary>The ad types shown, in order, and the types the SDK was initialized with.</summary>
		public static readonly List<int> Shown = new List<int> ();
		public static int InitializedTypes;
		public static bool BannerUp;

		public static void requestAndroidMPermissions (IPermissionGrantedListener listener)
		{
			listener.writeExternalStorageResponse (0);
			listener.accessCoarseLocationResponse (0);
		}

		public static void initialize (string appKey, int adTypes)
		{
			InitializedTypes = adTypes;
		}

		public static void setInterstitialCallbacks (IInterstitialAdListener listener)
		{
			interstitialListener = listener;
		}

		public static void setNonSkippableVideoCallbacks (INonSkippableVideoAdListener listener)
		{
			videoListener = listener;
		}

		/// <summary>
		/// Ignored here; the SDK turns on screen-wide smart banners.
		/// </summary>
		public static void setSmartBanners (bool value)
		{
		}

		/// <summary>
		/// Listeners run inside this call and it returns true even with none set, unlike the SDK,
		/// which calls back later and gives false when no ad of those types is ready; a combined
		/// mask is recorded but reaches no listener.
		/// </summary>
		public static bool show (int adTypes)
		{
			Shown.Add (adTypes);
			System.Console.WriteLine ("Ad shown: " + adTypes);
			if (adTypes == INTERSTITIAL && interstitialListener != null) {
				interstitialListener.onInterstitialShown ();
				interstitialListener.onInterstitialClosed ();
			} else if (adTypes == NON_SKIPPABLE_VIDEO && videoListener != null) {
				videoListener.onNonSkippableVideoShown ();
				videoListener.onNonSkippableVideoFinished ();
				videoListener.onNonSkippableVideoClosed (true);
			} else if (adTypes == BANNER_BOTTOM) {
				BannerUp = true;
			}
			return true;
		}

		public static void hide (int adTypes)
		{
			if (adTypes == BANNER_BOTTOM)
				BannerUp = false;
		}

		/// <summary>Forgets the listeners and what was shown.</summary>
		public static void Reset ()
		{
			interstitialListener = null;
			videoListener = null;
			Shown.Clear ();
			InitializedTypes = 0;
			BannerUp = false;
		}
	}
}
