using UnityEngine;

public class sctscreenresolution : MonoBehaviour {
	public int witdth;
	public int height1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Applies the fullscreen resolution again every frame from the inspector values.
		Screen.SetResolution (witdth,height1,true);
	}
}
