/*
 * Shows a distant camera when the scene starts, then after three seconds activates the player
 * camera and both joysticks and deactivates the distant camera.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class circle_cameraBegin : MonoBehaviour {
	
	public GameObject LeftJoystick;
	public GameObject RightJoystick;
	public GameObject PlayerCamera;
	public GameObject FarAwayCamera;

	public virtual void Start()
	{
		// The coroutine runs on this component, so deactivating or destroying this object within
		// three seconds stops the switch.
		StartCoroutine(BeginCamera());
	}

	//update
	public virtual void Update()
	{					
	}
	//switch to the player camera and joysticks after a delay
	public virtual IEnumerator  BeginCamera (){
		yield return  new WaitForSeconds (3);
		
		PlayerCamera.SetActiveRecursively (true);
		FarAwayCamera.SetActiveRecursively (false);
		LeftJoystick.SetActiveRecursively (true);
		RightJoystick.SetActiveRecursively (true);
	}
}
