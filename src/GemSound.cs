/*
 * Plays the gem sound whenever a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class GemSound : MonoBehaviour 
{
	public musicSwitcher musicSwitcherScript;
	
	public void OnTriggerEnter(Collider collision) 
	{		
		if(collision.tag == "Player") 
			musicSwitcherScript.GemSound();
	}
}
