/*
 * Shows the remaining enemy count from the static totalenemy, which enemy objects increase when
 * they start, on every frame. Once five seconds have passed and the count is zero or less, it
 * hides the material canvas and minimap and plays the message once. Five seconds later it shows
 * the complete panel, hides the root UI and stops time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EVP;
using admob;

public class levelndscript : MonoBehaviour
{
	public AudioClip message;
	public AudioSource audioS;
	private bool end;
	public static int killedenemy;
	public static int totalenemy;
	public Text enemyleft;
	public GameObject levelcomplete;
	public GameObject ROOTUI;
	public GameObject MINIMAP;
	public GameObject CANVASmaterial;
	int time1;



	void Start ()
	{
		Time.timeScale = 1;
		StartCoroutine (endcheck());
	}

	void Update ()
	{
		enemyleft.text = "Enemy " + totalenemy.ToString ();

		if (totalenemy <= 0 && time1 == 5) {
			CANVASmaterial.SetActive (false);
			MINIMAP.SetActive (false);
			if (!end) {
				audioS.PlayOneShot (message, 1);
				end = true;
			}
			StartCoroutine (missionend ());

		}


	}

	IEnumerator missionend ()
	{
		// The wait counts scaled time, so it depends on timeScale still being 1 until the five
		// seconds pass.
		yield return new WaitForSeconds (5);
		this.levelcomplete.SetActive (true);
		ROOTUI.SetActive (false);
		Time.timeScale = 0;

	}

	IEnumerator endcheck(){
		yield return new WaitForSeconds(5);
		time1 = 5;
	}
}
