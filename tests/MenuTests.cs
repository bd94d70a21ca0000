using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void Job01_FirstRunDefaultsAndUnlocks ()
	{
		GameObject key = new GameObject ("Key");
		key.SetActive (false);
		Add<MenuSettings> ().Key = key;
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("level"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelButton"));
		Assert.Equal ("On", PlayerPrefs.GetString ("Music"));
		Assert.Equal (1, PlayerPrefs.GetInt ("StartGame"));
		Assert.False (key.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("Thirty"));
	}
}
