/*
 * Switches between two trucks through the static trucknum; Update shows Orange for 1 and Red for 2
 * on every frame.
 */
using UnityEngine;

public class changetruck : MonoBehaviour {
	public GameObject Orange, blue, Red;
	public static int trucknum;
	
	void Start () {
	}
	
	  void Update () {
		if (trucknum == 1) {
			Orange.SetActive (true);
			Red.SetActive (false);
		} else if (trucknum == 2) {
			Orange.SetActive (false);
			Red.SetActive (true);
	}
	}
	public void changetruck1(){
		// Steps forward and wraps 2 to 1; from the unset value 0 it moves to 1.
		trucknum ++;
		if (trucknum == 3) {
			trucknum = 1;
		}
	}
	/// <summary>
	/// Steps back and wraps 1, or the unset 0, to 2.
	/// </summary>
	public void changetruck2(){
		trucknum--;
		if (trucknum <= 0) {
			trucknum = 2;
		}
	}
}
