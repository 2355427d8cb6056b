using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PauseScript : MonoBehaviour
{
	public GameObject pausemenu;
	public bool paused;
	bool restoresteering;
	public GameObject Loading;

	void Start ()
	{
		Time.timeScale = 1;
		paused = false;
	}

	/// <summary>
	/// Each call toggles between paused and resumed. restoresteering remembers that steering was on,
	/// so resuming only restores what pausing turned off.
	/// </summary>
	public void pause ()
	{
		paused = !paused;
		if (paused) {
			AudioListener.volume = 0;
			Loading.SetActive (true);
			if (RCCCarControllerV2.FindObjectOfType<RCCCarControllerV2> ().steeringWheelControl) {
				RCCCarControllerV2.FindObjectOfType<RCCCarControllerV2> ().steeringWheelControl = false;
				restoresteering = true;
			}
			pausemenu.SetActive (true);
			// Timescale drops to 0 only when adscall ends 2.5 seconds later, and only if the game
			// is still paused then.
			StartCoroutine (adscall ());
		} else if (!paused) {
			if (restoresteering) {
				RCCCarControllerV2.FindObjectOfType<RCCCarControllerV2> ().steeringWheelControl = true;
				restoresteering = false;
			}
			// Resume always unmutes, ignoring sceneManager.mute.
			Time.timeScale = 1;
			AudioListener.volume = 1;
			pausemenu.SetActive (false);
		}
	}

	IEnumerator adscall ()
	{
		yield return new WaitForSeconds(.5f);
		if (Application.internetReachability != NetworkReachability.NotReachable && LoadPlayAreaADs.toogle) {
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			} else if (admob.Admob.Instance().isInterstitialReady()) {
				admob.Admob.Instance().loadInterstitial();
				admob.Admob.Instance().showInterstitial();
			}
		}
		yield return new WaitForSeconds(2f);
		Loading.SetActive (false);
		if (paused) {
			Time.timeScale = 0;
		}
	}
}
