using UnityEngine;

public class enemycount : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Each enemy adds itself to the shared count once, when it starts; the count only drops
		// back when the stage resets it.
		levelndscript.totalenemy ++;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
