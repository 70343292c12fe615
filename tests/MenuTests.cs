/*
 * Walks the splash, main menu, car selection and level selection screens through the host and
 * checks sound, saved values, unlocking and which scene is loaded. Most cases start with wait 3 to
 * pass the splash. Ad and link calls are read back from the printed lines that Printed counts.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Session
{
	[Fact]
	public void SplashTurnsSoundOnSeedsTheFirstRunOnlyAndOpensTheMenuAfterThreeSeconds()
	{
		// Sound is muted first, so the check after 2.9 s shows the splash itself turning it back
		// on.
		AudioListener.volume = 0;
		GameManager.Instance.gameSound = 0;
		Do ("wait 2.9");
		Assert.Equal ("Splash", Application.loadedLevelName);
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (1, GameManager.Instance.gameSound);
		Assert.True (PlayerPrefs.HasKey ("opl"));
		Assert.True (PlayerPrefsX.GetBool ("isFirstTime", false));
		Do ("wait 0.1");
		Assert.Equal ("MainMenu", Application.loadedLevelName);

		PlayerPrefs.SetInt ("opl", 4);
		// A second start with opl already saved keeps that value, so the seeding happens only on a
		// run with nothing saved.
		Game.Start ();
		Do ("wait 3");
		Assert.Equal (4, PlayerPrefs.GetInt ("opl"));
	}

	[Fact]
	public void MainMenuTogglesSoundOpensItsAddressesAndPlays()
	{
		Do ("wait 3", "click soundOff");
		Assert.Equal (0, GameManager.Instance.gameSound);
		Assert.Equal (0, AudioListener.volume);
		Assert.False (Shown ("soundOff"));
		Assert.True (Shown ("soundOn"));
		Do ("click soundOn");
		Assert.Equal (1, GameManager.Instance.gameSound);
		Assert.Equal (1, AudioListener.volume);
		Assert.True (Shown ("soundOff"));
		Assert.False (Shown ("soundOn"));

		Do ("click RateUs", "click MoreFun", "click Privacy");
		Assert.Equal (1, Printed ("OpenURL https://play.google.com/store/apps/details?id=com.example.limo.driving"));
		Assert.Equal (1, Printed ("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio"));
		Assert.Equal (1, Printed ("OpenURL http://privacy.example/privacy.html"));
		Assert.Equal (1, Printed ("ConsoliAds: banner at place 0"));
		Do ("key Escape");
		Assert.True (Engine.quit);
		Do ("click Play");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void ExitQuitsAndTheHostReadsNoFurther()
	{
		// Game.Main reads lines from standard input; Exit quits, and the scene stays MainMenu, so
		// the click Play after it is never acted on.
		Console.SetIn (new StringReader ("wait 3\nclick Exit\nclick Play\n"));
		Game.Main ();
		Assert.Equal (1, Printed ("Application.Quit"));
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void CarSelectionLocksCarsBelowTheirPriceAndPlaysTheChosenOne()
	{
		Do ("wait 3", "click Play", "click Back");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// 1999 is one below the third car's price: that car stays locked here and opens at 2000
		// below, while the second car is already open.
		PlayerPrefs.SetInt ("Cash", 1999);
		Do ("click Play", "click Next");
		Assert.Equal ("1999", Get<Text> ("CashCount").text);
		Assert.True (Shown ("Car2"));
		Assert.False (Shown ("Car1"));
		Assert.False (Shown ("tag2"));
		Assert.True (Get<Button> ("Play").interactable);
		Do ("click Next");
		Assert.True (Shown ("tag3"));
		Assert.False (Get<Button> ("Play").interactable);
		Do ("click Play");
		Assert.False (Shown ("LevelsPanel03"));

		PlayerPrefs.SetInt ("Cash", 2000);
		// Stepping away and back shows the third car again, now with 2000 cash.
		Do ("click Previous", "click Next");
		Assert.False (Shown ("tag3"));
		Assert.True (Get<Button> ("Play").interactable);
		Do ("click Next", "click Next");
		Assert.True (Shown ("tag5"));
		// Next is hidden on the fifth car, the last one.
		Assert.False (Shown ("Next"));
		Do ("click Previous", "click Previous", "click Play");
		Assert.Equal (3, GameManager.Instance.Vehicle);
		Assert.True (Shown ("LevelsPanel03"));
		Assert.False (Shown ("PanelTruckSelection"));
		Assert.False (Shown ("Car3"));
	}

	[Fact]
	public void LevelButtonsOpenUpToTheOneAfterTheLastCompleted()
	{
		Do ("wait 3");
		PlayerPrefs.SetInt ("opl", 2);
		Do ("click Play", "click Play", "wait 0.02");
		for (int level = 1; level <= 10; level++) {
			Assert.Equal (level <= 3, Get<Button> ("Level" + level).interactable);
			// With opl at 2, levels 1 to 3 are open and 4 to 10 show their lock, one level past
			// the last completed.
			Assert.Equal (level > 3, Game.Named ("Level" + level).transform.Find ("Lock").GetComponent<Image> ().enabled);
		}
		Do ("click Level4");
		// The host prints this line instead of clicking a button that is not interactable.
		Assert.Equal (1, Printed ("Level4 is not interactable"));
		Do ("click Level3");
		Assert.Equal (3, GameManager.Instance.selected_Level);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void LevelsBackEscapeAndRLeaveTheLevels()
	{
		Do ("wait 3", "click Play", "click Play", "click LevelsBack");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1, Printed ("ConsoliAds: interstitial at place 1"));
		Do ("click Play", "click Play", "key Escape");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Do ("click Play", "click Play", "key R");
		// R clears every saved preference.
		Assert.Empty (PlayerPrefs.saved);
	}
}
