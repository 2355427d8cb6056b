// Stand-in for Control Freak 2's input layer: it answers the keys and mouse buttons that the host
// pressed for the current frame (Host.Press).
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		public static bool GetKeyDown (KeyCode key) => Host.pressed.Contains (key);

		public static bool GetMouseButtonDown (int button) => GetKeyDown (KeyCode.Mouse0 + button);
	}
}
