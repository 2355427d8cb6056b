// Stand-in for Realistic Car Controller's vehicle script: it holds the steering switch that the
// scripts turn on and off, and drives nothing.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool steeringWheelControl;
}
