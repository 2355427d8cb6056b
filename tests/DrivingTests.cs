/*
 * Each test launches the GamePlay scene, acts through input, trigger and collision contacts or
 * direct script calls, and then checks the truck, the panels, the time scale and the volume. Timed
 * effects are probed one frame before and at their due time, so the tests pin exact delays as well
 * as outcomes.
 */
using UnityEngine;
using Xunit;

/// <summary>What the truck does in a stage: firing, crashing, the goal, cargo and pause.</summary>
public class DrivingTests
{
	static RCCCarControllerV2 Truck => Play.Find<RCCCarControllerV2> ();

	/// <summary>Runs the given time, checking that loading hides and time stops only at its end.</summary>
	static void LoadingHidesAndTimeStopsAfter (GameObject loading, float seconds)
	{
		// Run(seconds - 0.1f) stops one frame short. For 2.5 s, the panel must still show after 24
		// frames and be hidden after the 25th, with time stopped.
		Scenes.Run (seconds - 0.1f);
		Assert.True (loading.activeSelf);
		Scenes.Run (0.1f);
		Assert.False (loading.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void ClickFiresABulletThatLastsTwoSeconds ()
	{
		Play.Launch ("GamePlay");
		var muzzle = Play.Find<Fire_scripts> ().bulletSpawn;
		muzzle.position = new Vector3 (5, 1, 2);
		// A 90-degree turn about y maps forward (0,0,1) to (1,0,0), so the expected speed of 60
		// lies wholly on x.
		muzzle.rotation = Quaternion.Euler (0, 90, 0);
		Host.Press (KeyCode.Mouse0);
		Scenes.Run (0.1f);
		var bullet = GameObject.Find ("bullet(Clone)");
		Assert.Equal (muzzle.position, bullet.transform.position);
		var velocity = bullet.GetComponent<Rigidbody> ().velocity;
		Assert.Equal (60, velocity.x, 3);
		Assert.Equal (0, velocity.z, 3);
		// The bullet is fired in the frame that reaches 0.1 s, so the clone must still exist at
		// 2.0 s and be gone at 2.1 s, two seconds of scaled time.
		Scenes.Run (1.9f);
		Assert.NotNull (GameObject.Find ("bullet(Clone)"));
		Scenes.Run (0.1f);
		Assert.Null (GameObject.Find ("bullet(Clone)"));
	}

	[Fact]
	public void HittingTheGroundEndsTheRun ()
	{
		Play.Launch ("GamePlay");
		var loading = Play.Find<sceneManager> ().loading;
		var over = GameObject.Find ("over");
		Play.Hit ("Terrain");
		Assert.False (Truck.steeringWheelControl);
		Assert.True (loading.activeSelf);
		Assert.Equal (new Vector3 (1, 1, 1), over.transform.localScale);
		Assert.Equal (0, AudioListener.volume);
		LoadingHidesAndTimeStopsAfter (loading, 2.5f);
	}

	[Fact]
	public void OnlyTheFirstGroundContactCrashes ()
	{
		Play.Launch ("GamePlay");
		// A rock contact does not crash, but the first road contact does. After steering and
		// volume are restored by hand, a second road contact must leave them alone.
		Play.Hit ("rock");
		Assert.True (Truck.steeringWheelControl);
		Assert.Equal (1, AudioListener.volume);
		Play.Hit ("road");
		Truck.steeringWheelControl = true;
		AudioListener.volume = 1;
		Play.Hit ("road");
		Assert.True (Truck.steeringWheelControl);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void GoalFreezesTheTruckAndShowsTheCompletePanel ()
	{
		Play.Launch ("GamePlay", level: 1);
		Scenes.Run (0.1f);
		var goal = Play.Find<levelcomplete> ();
		var loading = Play.Find<sceneManager> ().loading;
		var truck = GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ();
		Scenes.Enter ("goal");
		Assert.False (Truck.steeringWheelControl);
		Assert.Equal (0, levelndscript.totalenemy);
		Play.Hit ("road");
		Assert.False (loading.activeSelf);
		// The goal was entered in a zero-length frame, so nine frames leave the truck loose, and
		// the tenth, one second later, freezes it and shows the loading panel.
		Scenes.Run (0.9f);
		Assert.False (truck.isKinematic);
		Scenes.Run (0.1f);
		Assert.True (truck.isKinematic && loading.activeSelf);
		Assert.Equal (new Vector3 (1, 1, 1), goal.complete.transform.localScale);
		LoadingHidesAndTimeStopsAfter (loading, 4);
	}

	[Fact]
	public void CargoBoxLoadsTheTruck ()
	{
		Play.Launch ("GamePlay");
		var box = Play.Find<loadbox> ();
		var truck = GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ();
		Scenes.Enter ("cargobox");
		Assert.True (box.fade.activeSelf);
		// The freeze and the cargo come on the 15th frame, 1.5 s after entry. Three seconds later
		// the truck drives again, and the fade and the box are hidden.
		Scenes.Run (1.4f);
		Assert.False (truck.isKinematic);
		Scenes.Run (0.1f);
		Assert.True (truck.isKinematic && box.load.activeSelf);
		Assert.False (Truck.enabled);
		Scenes.Run (3);
		Assert.True (Truck.enabled);
		Assert.False (truck.isKinematic || box.fade.activeSelf || box.gameObject.activeSelf);
	}

	[Fact]
	public void PauseStopsTimeAndResumeGivesItBack ()
	{
		Play.Launch ("GamePlay");
		var pause = Play.Find<PauseScript> ();
		pause.pause ();
		Assert.Equal (0, AudioListener.volume);
		Assert.True (pause.Loading.activeSelf && pause.pausemenu.activeSelf);
		Assert.False (Truck.steeringWheelControl);
		Scenes.Run (2.4f);
		Assert.Equal (1, Time.timeScale);
		Scenes.Run (0.1f);
		Assert.Equal (0, Time.timeScale);
		pause.pause ();
		Assert.True (Truck.steeringWheelControl);
		Assert.Equal ((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.False (pause.pausemenu.activeSelf);
	}

	[Fact]
	public void EarlyResumeKeepsTimeRunningAndGivesBackOnlyTheSteeringPauseTookAway ()
	{
		Play.Launch ("GamePlay");
		var pause = Play.Find<PauseScript> ();
		pause.pause ();
		pause.pause ();
		// The quick pause and resume must cancel the pending stop. Steering switched off by hand
		// before the next pause must still be off after its resume.
		Truck.steeringWheelControl = false;
		Scenes.Run (2.5f);
		Assert.Equal (1, Time.timeScale);
		pause.pause ();
		Scenes.Run (2.5f);
		pause.pause ();
		Assert.False (Truck.steeringWheelControl);
	}
}
