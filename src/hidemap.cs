/*
 * Hides the minimap 1.5 seconds after start, and a button can toggle it afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hidemap : MonoBehaviour {

	GameObject map;
	bool mapstate;
	// Use this for initialization
	void Start () {
		StartCoroutine (hideminimap ());
	}

	// Update is called once per frame
	void Update () {
		


	}

	public void hidemap1(){
		// mapstate starts false, which matches the hidden map, so the first toggle shows it; this
		// relies on the delayed lookup having already found map.
		if (mapstate) {
			map.SetActive (false);
			mapstate = !mapstate;
		} else {
			map.SetActive (true);
			mapstate = !mapstate;
		}
	}

	IEnumerator hideminimap(){
		yield return new WaitForSeconds(1.5f);
		map = GameObject.FindGameObjectWithTag ("map");
		map.SetActive (false);

	}
}
