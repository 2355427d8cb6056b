using UnityEngine;

/// <summary>
/// Holds the switch that lets the play area ask for interstitials; the ad calls check it.
/// </summary>
public class LoadPlayAreaADs : MonoBehaviour {
	public static bool toogle;
}
