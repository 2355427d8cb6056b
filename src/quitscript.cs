/*
 * Quits the application when Escape is pressed, as read through ControlFreak2.
 */
using UnityEngine;

public class quitscript : MonoBehaviour
{

	void Start ()
	{
		
	}
	
	void Update ()
	{
		if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
