/*
 * Plays a scripted session against the engine host and prints a status line after each step. Main
 * registers the scenes, launches on the first one, then alternates direct calls into scene
 * scripts, host key presses and trigger contacts with Scenes.Run. Presses and contacts act only in
 * a following frame, so each one is followed by a run. Show reads only state visible from outside
 * the scripts: the active scene, time scale, volume, the saved unlock value and which named
 * objects are active.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays one run as the host: it opens the menu, chooses stage 1, fires, loads cargo, pauses,
/// reaches the goal, goes back to the menu and quits, printing what the player sees after each step.
/// </summary>
static class Program
{
	static void Main ()
	{
		Scenes.Register ();
		Host.Launch ();
		Scenes.Run (1);
		Show ("menu opened");
		var menu = UnityEngine.Object.FindObjectOfType<sceneManager> ();
		menu.SelectedMission (2);
		Show ("locked stage 2 tried");
		menu.SelectedMission (1);
		Show ("stage 1 chosen");
		Scenes.Run (3);
		Show ("stage loaded");
		Scenes.Run (6);
		Show ("six seconds in");

		// The press lasts one frame and Run(0.1f) runs exactly one, which is when the fire script
		// can see it.
		Host.Press (KeyCode.Mouse0);
		Scenes.Run (0.1f);
		var bullet = GameObject.Find ("bullet(Clone)");
		Console.WriteLine ("  bullet at " + bullet.transform.position + ", velocity " + bullet.GetComponent<Rigidbody> ().velocity);
		Scenes.Run (2);
		Console.WriteLine ("  two seconds later the bullet is " + (GameObject.Find ("bullet(Clone)") == null ? "gone" : "still there"));

		Scenes.Enter ("cargobox");
		Scenes.Run (1.5f);
		Show ("cargo loading");
		Scenes.Run (3);
		Show ("cargo loaded");

		var pause = UnityEngine.Object.FindObjectOfType<PauseScript> ();
		pause.pause ();
		Scenes.Run (2.5f);
		Show ("paused");
		pause.pause ();
		Show ("resumed");

		Scenes.Enter ("goal");
		Scenes.Run (1);
		Show ("goal reached");
		Scenes.Run (4);
		Show ("goal sequence over");

		UnityEngine.Object.FindObjectOfType<sceneManager> ().MainMEnuComplete ();
		Scenes.Run (3);
		Show ("back at the menu");

		Host.Press (KeyCode.Escape);
		Scenes.Run (0.1f);
		Console.WriteLine ("Escape pressed: the game " + (Host.QuitAsked ? "asks to quit" : "goes on"));
	}

	static void Show (string step)
	{
		var scene = SceneManager.GetActiveScene ().name;
		var menu = UnityEngine.Object.FindObjectOfType<sceneManager> ();
		var line = $"{step}: {scene}, time scale {Time.timeScale}, volume {AudioListener.volume}, unlock {PlayerPrefs.GetInt ("unlock")}";
		if (scene == "MainMenu") {
			// A stage is open when child 2, the lock that Scenes.MainMenu adds after label and
			// button, is inactive; indices shift by one so stages print from 1.
			var open = Enumerable.Range (0, menu.Levels.childCount).Where (i => !menu.Levels.GetChild (i).GetChild (2).gameObject.activeSelf);
			line += ", open stages " + string.Join (" ", open.Select (i => i + 1));
		} else {
			var truck = GameObject.FindGameObjectWithTag ("Player");
			line += ", level " + sceneManager.level + ", " + GameObject.Find ("enemyleft")?.GetComponent<Text> ().text;
			line += ", steering " + (truck.GetComponent<RCCCarControllerV2> ().steeringWheelControl ? "on" : "off");
			line += truck.GetComponent<RCCCarControllerV2> ().enabled ? "" : ", controller off";
			line += truck.GetComponent<Rigidbody> ().isKinematic ? ", truck frozen" : "";
		}
		// Over and complete start active at zero scale, so for those two only a positive x scale
		// counts as shown.
		var shown = new [] { "loading", "pausemenu", "fade", "uperbox", "levelcomplete", "sound" }.Where (n => GameObject.Find (n) != null)
			.Concat (new [] { "over", "complete" }.Where (n => GameObject.Find (n)?.transform.localScale.x > 0));
		Console.WriteLine (line + "; shown: " + string.Join (", ", shown));
	}
}
