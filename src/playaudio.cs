using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class playaudio : MonoBehaviour {
	public AudioClip message;
	public AudioSource audioS;

	// Use this for initialization
	void Start () {
		StartCoroutine (playaudio1 ());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Delays the clip 1.5 seconds after the scene starts, and plays it on this object's own
	/// AudioSource rather than audioS.
	/// </summary>
	IEnumerator playaudio1(){
		yield return new WaitForSeconds (1.5f);
		GetComponent<AudioSource>().PlayOneShot(message, 1);

	}
}
