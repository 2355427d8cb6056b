using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts each test as a fresh launch of the game, on the example's scenes.</summary>
static class Play
{
	public static StringWriter Output;

	/// <summary>Launches with the given saved progress and chosen stage, no network, then runs one frame.</summary>
	public static void Launch (string scene, int level = 0, int unlock = 0)
	{
		Scenes.Register ();
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("unlock", unlock);
		sceneManager.level = level;
		sceneManager.mute = sceneManager.NextLevelHandle = sceneManager.InventoryHandle = false;
		levelndscript.totalenemy = 0;
		changetruck.trucknum = 0;
		LoadPlayAreaADs.toogle = false;
		Application.internetReachability = NetworkReachability.NotReachable;
		Console.SetOut (Output = new StringWriter ());
		Host.Launch ();
		if (scene != "MainMenu")
			SceneManager.LoadScene (scene);
		Scenes.Run (0.1f);
	}

	public static T Find<T> () where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T> ();

	/// <summary>The truck runs into the named object, in a frame of its own.</summary>
	public static void Hit (string ground)
	{
		Host.Collide (GameObject.FindGameObjectWithTag ("Player"), GameObject.Find (ground).GetComponent<Collider> ());
		Host.Frame (0);
	}
}
