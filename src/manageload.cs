using UnityEngine;

public class manageload : MonoBehaviour {

	public GameObject uperbox, uperbarel;

	// Use this for initialization
	void Start () {
		// Hides the stacked cargo at start; loading a box reveals the load later.
		uperbox.SetActive (false);
		uperbarel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
