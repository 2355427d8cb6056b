/*
 * Handles menu and stage navigation: each button method sets the target scene name, shows the
 * loading panel and starts adscall. adscall resets timeScale, may show an interstitial and loads
 * the scene 2.5 seconds later. The static level, mute and handle flags carry choices across scene
 * loads. In build scene 0 it hides a child of each unlocked stage entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using EVP;
using admob;


public class sceneManager : MonoBehaviour {


	public GameObject loading;
	public GameObject setting;
	public static bool mute;
	public static int level = 0;
	public Transform Levels;
	public static bool NextLevelHandle;
	public static bool InventoryHandle;
	string scenename;
	public GameObject CompleteTemp;



		void Start () {
		MonoBehaviour.print (SceneManager.GetActiveScene().buildIndex);
		if (SceneManager.GetActiveScene().buildIndex == 0) {
			// Hides child 2 of the first "unlock" entries under Levels; for example, a saved 3
			// clears entries 0, 1 and 2.
			for (int i = 0; i < PlayerPrefs.GetInt("unlock"); i++) {
				Levels.transform.GetChild (i).GetChild (2).gameObject.SetActive (false);
					
			}

		}

	}

	// Update is called once per frame
	void Update () {
	}

	public void SelectedMission(int val){
		// A stage can be entered only while that same child is inactive; val is 1-based, so stage
		// 1 checks index 0.
		if (!Levels.transform.GetChild (val - 1).GetChild (2).gameObject.activeInHierarchy) {
			loading.SetActive (true);
			scenename = "GamePlay";
			StartCoroutine (adscall ());
			level = val;
		}


	}

	public void sceneselection(){
		levelndscript.totalenemy = 0;
		loading.SetActive (true);
		// Moves on to the next stage while level is 14 or less; after stage 15 it returns to the
		// main menu instead.
		if (level <= 14) {
			scenename = "GamePlay";
			level++;
		} else {
			scenename = "MainMenu";
			NextLevelHandle = true;
		}
		StartCoroutine (adscall ());
	}

	public void MainMEnuComplete(){
		loading.SetActive (true);
		scenename = "MainMenu";
		StartCoroutine (adscall ());
		PlayerPrefs.SetString ("Step", "GamePlay");
		// Opens the stage after the one just finished, unless progress is already past it or the
		// stage was the last of the fifteen.
		if (PlayerPrefs.GetInt("unlock") <= level && level < 15) {
			PlayerPrefs.SetInt ("unlock", level + 1);
		}
	}

	public void Gotomainmenu(){
		loading.SetActive (true);
		scenename = "MainMenu";
		StartCoroutine (adscall ());

	}
	public void Inevtory(){
		InventoryHandle = true;
		loading.SetActive (true);
		scenename = "MainMenu";
		StartCoroutine (adscall ());
	}
	public void playagain(){
		
		levelndscript.totalenemy = 0;
		loading.SetActive (true);
		scenename = "GamePlay";
		StartCoroutine (adscall ());
	}
	public void soundon(){
		AudioListener.volume = 1;
		mute = false;
	}
	public void soundoff(){
		AudioListener.volume = 0;
		mute = true;
	}

IEnumerator adscall (){
		// Reset first because the pause and end screens set timeScale to 0, which would stall the
		// scaled waits below.
		Time.timeScale = 1;
		yield return new WaitForSeconds(.5f);
	if (Application.internetReachability != NetworkReachability.NotReachable && LoadPlayAreaADs.toogle) {
			if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().loadInterstitial ();
				admob.Admob.Instance ().showInterstitial ();
			} 
		}
		yield return new WaitForSeconds(2f);
		SceneManager.LoadScene(scenename);
	}
}
