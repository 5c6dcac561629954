/*
 * Defines a behaviour whose Start, Update and OnGUI callbacks are empty.
 */
using UnityEngine;

public class GUIbuttons : MonoBehaviour 
{
	
	public void Start() 
	{

	}

	public void Update() 
	{
		
	}


	public void OnGUI() 
	{
	
	}
}
