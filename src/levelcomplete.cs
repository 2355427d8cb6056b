/*
 * When a Player-tagged object enters this trigger, it clears the enemy count, mutes audio, stops
 * steering and clears gameover.flag so a later ground hit cannot show game over. A coroutine then
 * freezes the player's body after one second and shows the loading and complete panels. It may
 * show an interstitial at 2.5 seconds and freezes time at 5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class levelcomplete : MonoBehaviour
{
	public GameObject complete;
	Rigidbody playerbody;

	void Start () {
		// Restores the volume at scene start unless the player chose mute.
		if (!sceneManager.mute) {
			AudioListener.volume = 1;
		}
	}

	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
			levelndscript.totalenemy = 0;
			AudioListener.volume = 0;
			RCCCarControllerV2.FindObjectOfType<RCCCarControllerV2> ().steeringWheelControl = false;
			playerbody = other.gameObject.GetComponent<Rigidbody> ();
			gameover.flag = false;
			StartCoroutine (enablecomplete());
		}
	}
	IEnumerator enablecomplete(){
		yield return new WaitForSeconds(1);
		playerbody.isKinematic = true;
		sceneManager.FindObjectOfType<sceneManager> ().loading.SetActive (true);
		complete.transform.localScale = new Vector3 (1, 1, 1);
		yield return new WaitForSeconds (1.5f);
		if (Application.internetReachability != NetworkReachability.NotReachable && LoadPlayAreaADs.toogle) {
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			} else if(admob.Admob.Instance().isInterstitialReady()) {
				admob.Admob.Instance().loadInterstitial();
				admob.Admob.Instance().showInterstitial();
			}
		}
		yield return new WaitForSeconds(2.5f);
		sceneManager.FindObjectOfType<sceneManager> ().loading.SetActive (false);
		Time.timeScale = 0;
	}
}
