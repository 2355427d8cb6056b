using UnityEngine;

public class resumevolume : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	// Restores the volume only when the player has not muted; a mute setting survives only while
	// the process runs, because it is kept in a static.
	if (!sceneManager.mute) {
			AudioListener.volume = 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
