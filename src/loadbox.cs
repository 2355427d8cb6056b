/*
 * When the player enters this trigger, it shows the fade; 1.5 seconds later it freezes the car,
 * disables its controller and activates the load object. Three seconds after that it restores
 * control, hides the fade and deactivates this trigger, so the sequence runs once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loadbox : MonoBehaviour {
	public GameObject load;
	public GameObject fade;
	public GameObject car;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter (Collider other){
		if (other.tag == "Player") {
			car = GameObject.FindGameObjectWithTag ("Player");
			fade.SetActive (true);
			StartCoroutine (loadluggage ());
		}
	}
	IEnumerator loadluggage(){
		yield return new WaitForSeconds (1.5f);
		car.gameObject.GetComponent<Rigidbody>().isKinematic = true;
		car.gameObject.GetComponent<RCCCarControllerV2> ().enabled = false;
		load.SetActive (true);
		yield return new WaitForSeconds (1);
		yield return new WaitForSeconds (2);
		car.gameObject.GetComponent<RCCCarControllerV2> ().enabled = true;
		car.gameObject.GetComponent<Rigidbody>().isKinematic = false;
		fade.SetActive (false);
		gameObject.SetActive (false);

	}
}
