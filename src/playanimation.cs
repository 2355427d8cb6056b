using UnityEngine;

public class playanimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Calls Play every frame, which keeps the clip running without restarting it once it is
		// already playing.
		gameObject.GetComponent<Animation>().Play("maleWalk");
	}
}
