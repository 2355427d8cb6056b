/*
 * Ends the run when this object's collider touches something named "road" or "Terrain". It
 * disables steering, shows the loading and "over" panels, mutes audio, may show an interstitial,
 * and then freezes time. The static flag makes this happen once per scene, and other scripts can
 * clear it to block it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gameover : MonoBehaviour
{
	public GameObject over;
	public static bool flag = true;

	void Start ()
	{
		// Found by name, so the scene must contain an object called "over"; it is revealed by
		// setting its scale to 1.
		over = GameObject.Find ("over");

		flag = true;
	}

	void OnCollisionEnter (Collision other)
	{
		if (other.collider.name == "road" || other.collider.name == "Terrain") {
			if (flag) {
				RCCCarControllerV2.FindObjectOfType<RCCCarControllerV2> ().steeringWheelControl = false;
				sceneManager.FindObjectOfType<sceneManager> ().loading.SetActive (true);
				over.transform.localScale = new Vector3 (1, 1, 1);
				AudioListener.volume = 0;
				flag = false;
				StartCoroutine (adscall ());
			}

		}

	}

	IEnumerator adscall ()
	{
		yield return new WaitForSeconds(.5f);
		if (Application.internetReachability != NetworkReachability.NotReachable && LoadPlayAreaADs.toogle) {
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			} else if (Heyzap.HZInterstitialAd.isAvailable ()) {
				Heyzap.HZInterstitialAd.Show ();
			} else if (admob.Admob.Instance().isInterstitialReady()){
				admob.Admob.Instance().loadInterstitial();
				admob.Admob.Instance().showInterstitial();
			}
		}
		yield return new WaitForSeconds(2f);
		sceneManager.FindObjectOfType<sceneManager> ().loading.SetActive (false);
		Time.timeScale = 0;
	}
}
