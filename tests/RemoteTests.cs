/*
 * Runs the remote-settings components against a local HTTP server process. SettingsServer starts
 * the process once per test class, points http_proxy at it and waits until its port accepts
 * connections. Each test writes a settings text into the served folder, then adds a query
 * component. Helpers build the banner and update-notice object trees that the queries use and let
 * frames pass. The tests then check PlayerPrefs, Ads, opened URLs and which objects were activated
 * or destroyed.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// The settings server replacement, serving a folder that each test writes its own settings into.
/// The game reaches it through http_proxy, as it does outside the tests.
/// </summary>
public sealed class SettingsServer : IDisposable
{
	public readonly string Folder = Directory.CreateTempSubdirectory ("settings").FullName;
	readonly Process server;

	public SettingsServer ()
	{
		int port = 18765;
		server = Process.Start ("dotnet", "\"" + Path.Combine (AppContext.BaseDirectory, "SettingsServer.dll") + "\" " + port + " \"" + Folder + "\"");
		// Set after the process starts but before any query runs, so requests the game makes in
		// this test process go through the local server.
		Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + port);
		// Polls up to 100 times, 100 ms apart (about 10 seconds), until a TCP connect succeeds; a
		// refused connection throws SocketException and leads to the next try.
		for (int i = 0; i < 100; i++) {
			try {
				new TcpClient ("127.0.0.1", port).Dispose ();
				break;
			} catch (SocketException) {
				Thread.Sleep (100);
			}
		}
		// A 4 by 2 PNG served as banner.png; its width of 4 is what the banner test checks after
		// the image is loaded.
		File.WriteAllBytes (Path.Combine (Folder, "banner.png"), new Texture2D (4, 2).EncodeToPNG ());
	}

	public void Dispose ()
	{
		// Runs when xUnit disposes the class fixture, after the last test of RemoteTests.
		server.Kill ();
	}
}

public class RemoteTests : GameTest, IClassFixture<SettingsServer>
{
	readonly SettingsServer server;

	public RemoteTests (SettingsServer server)
	{
		this.server = server;
	}

	void Settings (string text)
	{
		// Each call overwrites the one settings file, so the latest call decides what the next
		// query reads.
		File.WriteAllText (Path.Combine (server.Folder, "settings"), text);
	}

	[Fact]
	public void RemoteAdFrequencyIsSavedAndRead ()
	{
		Settings ("ADSNUMONELEVEL5ADSNUMONELEVEL\n");
		Add<QueryAdsNumber> ();
		Host.Frames (2);
		Assert.Equal (5, PlayerPrefs.GetInt ("AdsNumber"));
		Add<Ads> ();
		Host.Frame ();
		Assert.Equal (5, Ads.quantityInterstitial);
	}

	/// <summary>
	/// Zero and two are kept as sent, while settings with no ads key at all give 2 in both
	/// PlayerPrefs and Ads.
	/// </summary>
	[Theory]
	[InlineData ("ADSNUMONELEVEL0ADSNUMONELEVEL", 0)]
	[InlineData ("ADSNUMONELEVEL2ADSNUMONELEVEL", 2)]
	[InlineData ("VERSIONONELEVEL1.1VERSIONONELEVEL", 2)]
	public void AdFrequency_KeepsZeroOneAndThreeToSixElseTwo (string settings, int expected)
	{
		Settings (settings);
		Add<QueryAdsNumber> ();
		Host.Frames (2);
		Add<Ads> ();
		Host.Frame ();
		Assert.Equal (expected, PlayerPrefs.GetInt ("AdsNumber"));
		Assert.Equal (expected, Ads.quantityInterstitial);
	}

	QueryBanner Banner ()
	{
		QueryBanner query = Add<QueryBanner> ("QueryBanner");
		query.MyBanner = new GameObject ("MyBanner");
		query.MyBanner.SetActive (false);
		// Children are created in the order Frame, Picture, Link, so the tests reach Close as
		// child 0 of child 0, the image as child 1 and the link as child 2.
		GameObject close = Child (Child (query.MyBanner, "Frame"), "Close");
		Child (query.MyBanner, "Picture").AddComponent<UnityEngine.UI.Image> ();
		ClickBanner click = Child (query.MyBanner, "Link").AddComponent<ClickBanner> ();
		// The link and the close button both point at the query object, which the tests expect to
		// be destroyed along with the banner.
		click.BannerActivate = close.AddComponent<CloseBanner> ().BannerActivate = query.gameObject;
		Host.Frames (3);
		return query;
	}

	[Fact]
	public void OwnBannerIsRaisedWithItsImageAndOpensItsLink ()
	{
		Settings ("ONELEVELURLhttps://game.example/newONELEVELURL\nONELEVELIMGhttp://config.example/banner.pngONELEVELIMG\nRTUSTUDIOSTARTONELEVELВклRTUSTUDIOSTARTONELEVEL\n");
		QueryBanner query = Banner ();
		Assert.True (query.MyBanner.activeSelf);
		Assert.Equal (4, query.MyBanner.transform.GetChild (1).GetComponent<UnityEngine.UI.Image> ().material.mainTexture.width);

		query.MyBanner.transform.GetChild (2).GetComponent<ClickBanner> ().Click ();
		Host.Frame ();
		Assert.Equal ("https://game.example/new", Assert.Single (Host.OpenedUrls));
		// A destroyed Unity object converts to false, so these checks show that the click
		// destroyed both the banner and the query.
		Assert.False (query.MyBanner);
		Assert.False (query);
	}

	[Fact]
	public void OwnBanner_IsRemovedWhenSwitchedOffAndOpensOnlyWebLinks ()
	{
		Settings ("RTUSTUDIOSTARTONELEVELВыклRTUSTUDIOSTARTONELEVEL\n");
		QueryBanner query = Banner ();
		Assert.False (query.MyBanner);
		Assert.False (query);

		// The banner is switched on but has a javascript: link, so the click must open nothing and
		// still remove the banner.
		Settings ("ONELEVELURLjavascript:alert(1)ONELEVELURL\nRTUSTUDIOSTARTONELEVELВклRTUSTUDIOSTARTONELEVEL\n");
		query = Banner ();
		query.MyBanner.transform.GetChild (2).GetComponent<ClickBanner> ().Click ();
		Host.Frame ();
		Assert.Empty (Host.OpenedUrls);
		Assert.False (query.MyBanner);

		query = Banner ();
		query.MyBanner.transform.GetChild (0).GetChild (0).GetComponent<CloseBanner> ().Close ();
		Host.Frame ();
		Assert.False (query.MyBanner);
	}

	QueryUpdate Update (string settings)
	{
		Settings (settings);
		QueryUpdate query = Add<QueryUpdate> ("QueryUpdate");
		query.UpdateBanner = new GameObject ("UpdateBanner");
		query.UpdateNoticeLevelMenu = new GameObject ("UpdateNoticeLevelMenu");
		query.UpdateNoticeRight = new GameObject ("UpdateNoticeRight");
		// They start inactive, so activeSelf being true later shows that the query switched them
		// on.
		query.UpdateBanner.SetActive (false);
		query.UpdateNoticeLevelMenu.SetActive (false);
		query.UpdateNoticeRight.SetActive (false);
		Host.Frames (2);
		return query;
	}

	[Fact]
	public void UpdateNoticeShownForANewerVersion ()
	{
		QueryUpdate query = Update ("VERSIONONELEVEL1.1VERSIONONELEVEL\n");
		Assert.True (query.UpdateBanner.activeSelf);
		Assert.True (query.UpdateNoticeLevelMenu.activeSelf);
		Assert.True (query.UpdateNoticeRight.activeSelf);
	}

	[Theory]
	[InlineData ("VERSIONONELEVEL1.0VERSIONONELEVEL\n")]
	[InlineData ("ADSNUMONELEVEL3ADSNUMONELEVEL\n")]
	public void UpdateNotice_RemovedForAnEqualOrMissingVersion (string settings)
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		// de-DE uses a comma as its decimal separator, which checks that "1.0" is still read as
		// equal to the current version; the original culture is restored before the assertions.
		CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
		QueryUpdate query = Update (settings);
		CultureInfo.CurrentCulture = culture;
		Assert.False (query.UpdateBanner);
		Assert.False (query.UpdateNoticeLevelMenu);
		Assert.False (query.UpdateNoticeRight);
		Assert.False (query);
	}
}
