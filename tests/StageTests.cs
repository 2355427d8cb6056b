/*
 * Each test starts a fresh game through Play.Launch, which resets saved progress and static
 * counters. It then advances simulated time with Scenes.Run and checks active objects, saved
 * progress, console output and the clips each audio source has played. Launch already runs 0.1 s,
 * so the timed checks sit 0.1 s either side of each threshold.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>A stage's set-up, its count and end, and what the stage scene shows and plays.</summary>
public class StageTests
{
	[Fact]
	public void ChosenStageTurnsOnAndPlacesThePlayer ()
	{
		Play.Launch ("GamePlay", level: 1);
		var setup = Play.Find<EVP.managelevel> ();
		Assert.True (setup.L1.activeSelf);
		Assert.False (setup.L2.activeSelf);
		Assert.Equal (setup.ref1.transform.position, setup.player.transform.position);
		Assert.Equal (setup.ref1.transform.rotation, setup.player.transform.rotation);
		Assert.Contains ("1 is called", Play.Output.ToString ());
		var cargo = Play.Find<manageload> ();
		Assert.False (cargo.uperbox.activeSelf || cargo.uperbarel.activeSelf);
	}

	[Fact]
	public void EnemiesCountAndAnEmptyStageEnds ()
	{
		Play.Launch ("GamePlay", level: 1);
		Scenes.Run (0.1f);
		var end = Play.Find<levelndscript> ();
		Assert.Equal ("Enemy 3", end.enemyleft.text);
		levelndscript.totalenemy = 0;
		// With no enemies left, the material canvas is still shown 4.9 s later and gone 0.1 s
		// after. The completion panel follows 5 s after that, with time stopped.
		Scenes.Run (4.9f);
		Assert.True (end.CANVASmaterial.activeSelf);
		Scenes.Run (0.1f);
		Assert.False (end.CANVASmaterial.activeSelf || end.MINIMAP.activeSelf);
		Scenes.Run (4.9f);
		Assert.False (end.levelcomplete.activeSelf);
		Scenes.Run (0.1f);
		Assert.True (end.levelcomplete.activeSelf);
		Assert.False (end.ROOTUI.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (new [] { end.message }, end.audioS.played);
	}

	[Fact]
	public void FinishingAStageSavesIt ()
	{
		Play.Launch ("GamePlay", level: 3, unlock: 2);
		// Progress stays at 2 until the enemies are cleared; finishing stage 3 then stores 3.
		Scenes.Run (5.1f);
		Assert.Equal (2, PlayerPrefs.GetInt ("unlock"));
		levelndscript.totalenemy = 0;
		Scenes.Run (0.1f);
		Assert.Equal (3, PlayerPrefs.GetInt ("unlock"));
	}

	[Fact]
	public void ProgressNeverGoesDown ()
	{
		// A saved progress of 4, above stage 3, is kept when stage 3 finishes.
		Play.Launch ("GamePlay", level: 3, unlock: 4);
		Scenes.Run (5.1f);
		levelndscript.totalenemy = 0;
		Scenes.Run (0.1f);
		Assert.Equal (4, PlayerPrefs.GetInt ("unlock"));
	}

	[Fact]
	public void MinimapHidesThenToggles ()
	{
		Play.Launch ("GamePlay");
		var map = GameObject.FindGameObjectWithTag ("map");
		// Counting Launch's 0.1 s, this checks the map at 1.5 s and again at 1.6 s after start.
		Scenes.Run (1.4f);
		Assert.True (map.activeSelf);
		Scenes.Run (0.1f);
		Assert.False (map.activeSelf);
		var toggle = Play.Find<hidemap> ();
		toggle.hidemap1 ();
		Assert.True (map.activeSelf);
		toggle.hidemap1 ();
		Assert.False (map.activeSelf);
	}

	[Fact]
	public void LoadingScreensUnmuteHandOnAndShowAnAdOnlyAfterFourSeconds ()
	{
		Play.Launch ("GamePlay");
		// The first reload comes 3.8 s after launch and shows no interstitial; the second comes
		// 6.1 s into the next loading screen and does.
		Scenes.Run (3.7f);
		SceneManager.LoadScene ("GamePlay");
		Scenes.Run (0.1f);
		Assert.DoesNotContain ("showInterstitial", Play.Output.ToString ());
		var screen = Play.Find<loadingads> ();
		// Volume is forced to 0 so that its restore to 1, just after 5 s into the loading screen,
		// can be seen.
		AudioListener.volume = 0;
		Scenes.Run (4.9f);
		Assert.Equal (0, AudioListener.volume);
		Scenes.Run (0.1f);
		Assert.Equal (1, AudioListener.volume);
		Scenes.Run (0.9f);
		Assert.True (screen.gameObject.activeSelf);
		Scenes.Run (0.1f);
		Assert.False (screen.gameObject.activeSelf);
		Assert.True (screen.sound.activeSelf);
		SceneManager.LoadScene ("GamePlay");
		Scenes.Run (0.1f);
		Assert.Contains ("Admob.showInterstitial()", Play.Output.ToString ());

		// The scene is registered with an empty body, and only once across tests, so the loading
		// screen has a target to switch to.
		if (!Host.Scenes.Any (s => s.name == "playarea 2"))
			Host.Scenes.Add (("playarea 2", () => { }));
		new GameObject ("loading").AddComponent<loadscreeen> ();
		Scenes.Run (0.1f);
		Assert.Equal ("playarea 2", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void MessagePlaysOnItsOwnSourceAndTheWalkerWalks ()
	{
		Play.Launch ("GamePlay");
		var speaker = Play.Find<playaudio> ();
		Scenes.Run (1.4f);
		Assert.Empty (speaker.GetComponent<AudioSource> ().played);
		Scenes.Run (0.1f);
		Assert.Equal (new [] { speaker.message }, speaker.GetComponent<AudioSource> ().played);
		Assert.True (Play.Find<playanimation> ().GetComponent<Animation> ().IsPlaying ("maleWalk"));
	}

	[Fact]
	public void ScreenTakesTheSetResolution ()
	{
		Play.Launch ("GamePlay");
		Assert.Equal ((1280, 720, true), (Screen.width, Screen.height, Screen.fullScreen));
	}
}
