/*
 * Builds each scene by hand, naming objects with the strings the scripts search for and wiring
 * scripts together through their public fields. Register lists MainMenu before GamePlay, so the
 * menu has build index 0 and is where Host.Launch starts. Run and Enter are how the example and
 * the tests move time: Run advances whole 0.1 s frames, and Enter queues a trigger contact and
 * delivers it at once. Objects are created parent first, and an inactive parent hides all its
 * children from Find.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes that the scripts name, as plain objects joined the way the scripts look
/// them up, and registers them with the engine stand-in in build order.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		// Repeated calls add nothing, so the list keeps exactly two entries.
		if (Host.Scenes.Count == 0) {
			Host.Scenes.Add (("MainMenu", MainMenu));
			Host.Scenes.Add (("GamePlay", GamePlay));
		}
	}

	/// <summary>Runs frames of a tenth of a second for the given time.</summary>
	public static void Run (float seconds)
	{
		// Starting at 0.05 makes the count the nearest whole number of frames despite float drift:
		// Run(2.5f) runs 25 frames, Run(1.4f) 14, Run(0.1f) one and Run(0) none.
		for (var t = 0.05f; t < seconds; t += 0.1f)
			Host.Frame (0.1f);
	}

	/// <summary>The truck drives into the named trigger, in a frame of its own.</summary>
	public static void Enter (string trigger)
	{
		// Find only sees active objects, so the trigger must be active. The zero-length frame
		// delivers the contact without moving time, so callers see immediate effects before any
		// timed ones.
		Host.Trigger (GameObject.Find (trigger), GameObject.FindGameObjectWithTag ("Player").GetComponent<Collider> ());
		Host.Frame (0);
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject (name);
		o.transform.SetParent (parent?.transform);
		o.SetActive (active);
		return o;
	}

	/// <summary>Sets a numbered field such as b3 or L3, as the inspector does.</summary>
	static void Bind (object script, string field, object value) => script.GetType ().GetField (field).SetValue (script, value);

	static void MainMenu ()
	{
		var canvas = Make ("Canvas");
		canvas.AddComponent<MENULOADADS> ();
		var menu = canvas.AddComponent<sceneManager> ();
		menu.loading = Make ("loading", canvas, false);
		menu.Levels = Make ("Levels", canvas).transform;
		var locks = canvas.AddComponent<LOCKMANAGERSCRIPT> ();
		for (var i = 1; i <= 15; i++) {
			var stage = Make ("stage" + i, menu.Levels.gameObject);
			Make ("label", stage);
			// Children are added as label, button, lock, and callers read the lock as child 2.
			// Only stage 1 starts with its button shown and its lock hidden. A field name missing
			// from LOCKMANAGERSCRIPT makes GetField return null and Bind throw.
			Bind (locks, "b" + i, Make ("button", stage, i == 1));
			Bind (locks, "lock" + i, Make ("lock", stage, i > 1));
		}
		var trucks = Make ("trucks");
		var choice = trucks.AddComponent<changetruck> ();
		choice.Orange = Make ("Orange", trucks);
		choice.blue = Make ("blue", trucks, false);
		choice.Red = Make ("Red", trucks, false);
		trucks.AddComponent<redtruck> ();
		canvas.AddComponent<resumevolume> ();
		canvas.AddComponent<mainmenuads> ();
		canvas.AddComponent<quitscript> ();
	}

	static void GamePlay ()
	{
		// The prefab sits under an inactive parent, so Find never returns it. Its clone copies the
		// prefab's own active flag but not its parent, and is the object found as bullet(Clone).
		var bullet = Make ("bullet", Make ("Prefabs", null, false));
		bullet.AddComponent<Rigidbody> ();

		var truck = Make ("truck");
		truck.tag = "Player";
		truck.AddComponent<Rigidbody> ();
		truck.AddComponent<Collider> ();
		truck.AddComponent<RCCCarControllerV2> ().steeringWheelControl = true;
		truck.AddComponent<gameover> ();
		var gun = truck.AddComponent<Fire_scripts> ();
		gun.bulletPrefab = bullet;
		gun.bulletSpawn = Make ("muzzle", truck).transform;
		var cargo = truck.AddComponent<manageload> ();
		cargo.uperbox = Make ("uperbox", truck);
		cargo.uperbarel = Make ("uperbarel", truck);
		Make ("barrel").AddComponent<loadbarrel> ().loadtodisable = cargo.uperbarel;

		var stages = Make ("Stages");
		stages.AddComponent<childcount> ();
		var setup = stages.AddComponent<EVP.managelevel> ();
		setup.player = truck;
		for (var i = 1; i <= 15; i++) {
			var root = Make ("L" + i, stages, false);
			for (var e = 0; e < 3; e++)
				Make ("enemy", root).AddComponent<enemycount> ();
			var spawn = Make ("ref" + i, stages);
			// Each stage gets its own spawn pose; stage 2, for example, is at (200, 0, 20), turned
			// 30 degrees about y.
			spawn.transform.position = new Vector3 (100 * i, 0, 10 * i);
			spawn.transform.rotation = Quaternion.Euler (0, 15 * i, 0);
			Bind (setup, "L" + i, root);
			Bind (setup, "ref" + i, spawn);
		}
		Make ("road").AddComponent<Collider> ();
		Make ("Terrain").AddComponent<Collider> ();
		Make ("rock").AddComponent<Collider> ();

		var canvas = Make ("Canvas");
		canvas.AddComponent<playareaads> ();
		canvas.AddComponent<LoadPlayAreaADs> ();
		var menu = canvas.AddComponent<sceneManager> ();
		menu.loading = Make ("loading", canvas, false);
		// Both panels stay active but start at zero scale; the tests read a scale of one as shown.
		Make ("over", canvas).transform.localScale = new Vector3 (0, 0, 0);
		var complete = Make ("complete", canvas);
		complete.transform.localScale = new Vector3 (0, 0, 0);
		complete.AddComponent<Panelads> ();

		var goal = Make ("goal");
		goal.AddComponent<Collider> ();
		goal.AddComponent<levelcomplete> ().complete = complete;
		var box = Make ("cargobox");
		box.AddComponent<Collider> ();
		box.AddComponent<detachload> ();
		var loader = box.AddComponent<loadbox> ();
		loader.load = cargo.uperbox;
		loader.fade = Make ("fade", canvas, false);

		var ui = Make ("ROOTUI", canvas);
		var end = ui.AddComponent<levelndscript> ();
		end.ROOTUI = ui;
		end.enemyleft = Make ("enemyleft", ui).AddComponent<Text> ();
		end.audioS = ui.AddComponent<AudioSource> ();
		end.message = new AudioClip { name = "mission complete" };
		end.levelcomplete = Make ("levelcomplete", canvas, false);
		end.MINIMAP = Make ("MINIMAP", canvas);
		Make ("map", end.MINIMAP).tag = "map";
		end.CANVASmaterial = Make ("CANVASmaterial", canvas);
		canvas.AddComponent<hidemap> ();
		canvas.AddComponent<playarealockmanager> ();

		var pause = canvas.AddComponent<PauseScript> ();
		// The pause script is given the scene manager's own loading object, so both show and hide
		// the same panel.
		pause.Loading = menu.loading;
		pause.pausemenu = Make ("pausemenu", canvas, false);
		var screen = Make ("loadingscreen", canvas);
		screen.AddComponent<loadingads> ().sound = Make ("sound", canvas, false);

		var speaker = Make ("speaker");
		speaker.AddComponent<AudioSource> ();
		speaker.AddComponent<playaudio> ().message = new AudioClip { name = "briefing" };
		var walker = Make ("walker");
		walker.AddComponent<Animation> ();
		walker.AddComponent<playanimation> ();
		var display = canvas.AddComponent<sctscreenresolution> ();
		display.witdth = 1280;
		display.height1 = 720;
	}
}
