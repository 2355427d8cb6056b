using UnityEngine;
using Heyzap;
using admob;

public class mainmenuads : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes the native banner by its id when the main menu opens.
		admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
