using UnityEngine;

/// <summary>
/// Holds a reference for the scene; there is no runtime logic.
/// </summary>
public class loadbarrel : MonoBehaviour {
	public GameObject loadtodisable;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
