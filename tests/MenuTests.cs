/*
 * Checks the menu and the stage's end buttons across scene loads. It covers which stages saved
 * progress opens, the 2.5 s wait before a chosen scene replaces the current one, and what buttons
 * do to the static level, the saved unlock value, volume, the truck choice, quitting and the ad
 * calls. Each test starts from Play.Launch. State that outlives a reload (static fields,
 * PlayerPrefs and volume) carries results between steps.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The main menu and the buttons that leave a stage.</summary>
public class MenuTests
{
	/// <summary>
	/// Child 2 is the lock because Scenes.MainMenu adds label, button and lock in that order; stage
	/// numbers start at 1.
	/// </summary>
	static Transform Lock (int stage) => Play.Find<sceneManager> ().Levels.GetChild (stage - 1).GetChild (2);

	[Fact]
	public void SavedProgressOpensStagesAndAnOpenStageLoads ()
	{
		// With unlock 3, stages 1 to 3 are open, with locks hidden and buttons shown, while stage
		// 4 stays locked.
		Play.Launch ("MainMenu", unlock: 3);
		var locks = Play.Find<LOCKMANAGERSCRIPT> ();
		Assert.False (Lock (3).gameObject.activeSelf);
		Assert.True (Lock (4).gameObject.activeSelf);
		Assert.True (locks.b3.activeSelf && !locks.lock2.activeSelf);
		Assert.False (locks.b4.activeSelf);
		var menu = Play.Find<sceneManager> ();
		menu.SelectedMission (3);
		Assert.True (menu.loading.activeSelf);
		// After 24 frames the menu is still loaded; the 25th loads GamePlay with the static level
		// set to the chosen stage.
		Scenes.Run (2.4f);
		Assert.Equal ("MainMenu", SceneManager.GetActiveScene ().name);
		Scenes.Run (0.1f);
		Assert.Equal ("GamePlay", SceneManager.GetActiveScene ().name);
		Assert.Equal (3, sceneManager.level);
	}

	[Fact]
	public void LockedStageDoesNothing ()
	{
		Play.Launch ("MainMenu", unlock: 3);
		var menu = Play.Find<sceneManager> ();
		menu.SelectedMission (4);
		Scenes.Run (3);
		Assert.False (menu.loading.activeSelf);
		Assert.Equal (("MainMenu", 0), (SceneManager.GetActiveScene ().name, sceneManager.level));
	}

	/// <summary>Presses an end-panel button in a frozen stage and checks that its scene loads 2.5 s later.</summary>
	static void Press (Action<sceneManager> button, string scene)
	{
		SceneManager.LoadScene ("GamePlay");
		Scenes.Run (0.1f);
		var menu = Play.Find<sceneManager> ();
		// Host time moves by frame length times the time scale, so the 2.5 s wait can only pass if
		// the scale is back above zero.
		Time.timeScale = 0;
		button (menu);
		Assert.True (menu.loading.activeSelf);
		Scenes.Run (2.4f);
		// Same and then NotSame show that a fresh scene was built, since a reload creates a new
		// sceneManager even when the scene name is unchanged.
		Assert.Same (menu, Play.Find<sceneManager> ());
		Scenes.Run (0.1f);
		Assert.NotSame (menu, Play.Find<sceneManager> ());
		Assert.Equal (scene, SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void EndButtonsLoadTheirScenes ()
	{
		Play.Launch ("GamePlay", level: 3, unlock: 3);
		// From stage 3, next gives level 4 and replay keeps it. Completing with unlock 4 saves 5,
		// and completing again with the level still 4 leaves 5.
		Press (m => m.sceneselection (), "GamePlay");
		Assert.Equal (4, sceneManager.level);
		Press (m => m.playagain (), "GamePlay");
		Assert.Equal (4, sceneManager.level);
		PlayerPrefs.SetInt ("unlock", 4);
		Press (m => m.MainMEnuComplete (), "MainMenu");
		Assert.Equal (5, PlayerPrefs.GetInt ("unlock"));
		Press (m => m.MainMEnuComplete (), "MainMenu");
		Assert.Equal (5, PlayerPrefs.GetInt ("unlock"));
		Press (m => m.Gotomainmenu (), "MainMenu");
		Assert.False (sceneManager.InventoryHandle);
		Press (m => m.Inevtory (), "MainMenu");
		Assert.True (sceneManager.InventoryHandle);
	}

	[Fact]
	public void AfterStageFifteenNextAndTheMenuButtonOpenTheMenu ()
	{
		Play.Launch ("GamePlay", level: 15, unlock: 15);
		// At stage 15, next opens the menu, and completing leaves the saved unlock at 15.
		Press (m => m.sceneselection (), "MainMenu");
		Assert.True (sceneManager.NextLevelHandle);
		Press (m => m.MainMEnuComplete (), "MainMenu");
		Assert.Equal (15, PlayerPrefs.GetInt ("unlock"));
	}

	[Fact]
	public void SoundOffSurvivesASceneStartAndSoundOnUnmutes ()
	{
		Play.Launch ("MainMenu");
		var menu = Play.Find<sceneManager> ();
		// The muted state must outlive a menu reload, while after soundon a volume zeroed by hand
		// goes back to 1 at the next menu start.
		menu.soundoff ();
		SceneManager.LoadScene ("MainMenu");
		Scenes.Run (0.1f);
		Assert.Equal (0, AudioListener.volume);
		menu.soundon ();
		Assert.Equal (1, AudioListener.volume);
		AudioListener.volume = 0;
		SceneManager.LoadScene ("MainMenu");
		Scenes.Run (0.1f);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void ArrowsStepBetweenTheTwoTrucks ()
	{
		Play.Launch ("MainMenu");
		var choice = Play.Find<changetruck> ();
		Assert.Equal (1, changetruck.trucknum);
		Assert.True (choice.Orange.activeSelf && !choice.Red.activeSelf);
		choice.changetruck2 ();
		Scenes.Run (0.1f);
		Assert.Equal (2, changetruck.trucknum);
		Assert.True (choice.Red.activeSelf && !choice.Orange.activeSelf);
		choice.changetruck1 ();
		Assert.Equal (1, changetruck.trucknum);
		changetruck.trucknum = 0;
		choice.changetruck2 ();
		Assert.Equal (2, changetruck.trucknum);
	}

	[Fact]
	public void EscapeQuits ()
	{
		Play.Launch ("MainMenu");
		Assert.False (Host.QuitAsked);
		Host.Press (KeyCode.Escape);
		Scenes.Run (0.1f);
		Assert.True (Host.QuitAsked);
	}

	[Theory]
	[InlineData (false, true)]
	[InlineData (true, false)]
	[InlineData (true, true)]
	public void MenuDropsTheBannerAndInterstitialsNeedNetworkAndToggle (bool network, bool toggle)
	{
		Play.Launch ("MainMenu");
		Assert.Contains ("Admob.removeNativeBanner(Nativelarge_RIGHT)", Play.Output.ToString ());
		SceneManager.LoadScene ("GamePlay");
		Scenes.Run (0.1f);
		// The availability checks must run only when network and toggle are both on. The ad calls
		// here never report an ad ready, so no interstitial is shown.
		Application.internetReachability = network ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		LoadPlayAreaADs.toogle = toggle;
		Play.Hit ("road");
		Scenes.Run (2.5f);
		var output = Play.Output.ToString ();
		Assert.Equal (network && toggle, output.Contains ("HZInterstitialAd.isAvailable()"));
		Assert.Equal (network && toggle, output.Contains ("Admob.isInterstitialReady()"));
		Assert.DoesNotContain ("showInterstitial", output);
	}
}
