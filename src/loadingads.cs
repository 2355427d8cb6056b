using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using admob;

public class loadingads : MonoBehaviour {
	public GameObject sound;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;

		// Within four seconds of app launch no ad is shown, so the first load of the scene stays
		// ad-free.
		if (Time.time >= 4) {
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}

		StartCoroutine (gotogame ());
	}

	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Unmutes after five seconds unless the player muted, then one second later swaps this screen
	/// out for the sound object.
	/// </summary>
	IEnumerator gotogame(){
		yield return new WaitForSeconds(5);
		if (!sceneManager.mute) {
			AudioListener.volume = 1;
		}
		yield return new WaitForSeconds(1); 
		gameObject.SetActive (false);
		sound.SetActive (true);
	}
}
