using UnityEngine;

/// <summary>
/// Immediately hands off to the scene named "playarea 2".
/// </summary>
public class loadscreeen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.LoadLevel("playarea 2");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
