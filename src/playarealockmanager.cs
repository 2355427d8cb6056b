/*
 * After a five-second delay, checks on every frame whether the current stage has no enemies left
 * and, if so, writes progress to the saved "unlock" key. Each branch stores the stage number
 * itself, and only when the saved value is lower than stage plus one, so this class never lowers
 * the key. The test needs totalenemy to be exactly 0, while levelndscript also accepts negative
 * counts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class playarealockmanager : MonoBehaviour
{
	/// <summary>
	/// No script reads this field or calls soundcall.
	/// </summary>
	public static int unlock;
	/// <summary>
	/// Stays 0 until endcheck sets it to 5, which turns on the per-frame check.
	/// </summary>
	int time1;

	void Start ()
	{
		Time.timeScale = 1;
		StartCoroutine (endcheck());
	}

	void Update ()
	{
		if (time1 == 5) {
			unlockcheck ();
		}

	}

	public void unlockcheck ()
	{
		// For example, finishing stage 3 with a saved 2 passes 2 < 4 and stores 3; a saved 5 fails
		// the test and is kept.
		if	(sceneManager.level == 1 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 2) {
			PlayerPrefs.SetInt ("unlock", 1);
		} else if	(sceneManager.level == 2 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 3) {
			PlayerPrefs.SetInt ("unlock", 2);
		} else if	(sceneManager.level == 3 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 4) {
			PlayerPrefs.SetInt ("unlock", 3);
		}else if (sceneManager.level == 4 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 5) {
			PlayerPrefs.SetInt ("unlock", 4);
		}else if (sceneManager.level == 5 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 6) {
			PlayerPrefs.SetInt ("unlock", 5);
		}else if (sceneManager.level == 6 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 7) {
			PlayerPrefs.SetInt ("unlock", 6);
		}else if (sceneManager.level == 7 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 8) {
			PlayerPrefs.SetInt ("unlock", 7);
		}else if (sceneManager.level == 8 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 9) {
			PlayerPrefs.SetInt ("unlock", 8);
		}else if (sceneManager.level == 9 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 10) {
			PlayerPrefs.SetInt ("unlock", 9);
		}else if (sceneManager.level == 10 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 11) {
			PlayerPrefs.SetInt ("unlock", 10);
		}else if (sceneManager.level == 11 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 12) {
			PlayerPrefs.SetInt ("unlock", 11);
		}else if (sceneManager.level == 12 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 13) {
			PlayerPrefs.SetInt ("unlock", 12);
		}else if (sceneManager.level == 13 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 14) {
			PlayerPrefs.SetInt ("unlock", 13);
		}else if (sceneManager.level == 14 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 15) {
			PlayerPrefs.SetInt ("unlock", 14);
		}else if (sceneManager.level == 15 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 16) {
			PlayerPrefs.SetInt ("unlock", 15);
		}
	}

	/// <summary>
	/// Counts scaled time, which Start has just reset to 1.
	/// </summary>
	IEnumerator endcheck(){
		yield return new WaitForSeconds(5);
		time1 = 5;
	}
	IEnumerator missionend ()
	{
		while (true){
		yield return new WaitForSeconds (.5f);
		}
	}
	public void soundcall(){
	}
}
