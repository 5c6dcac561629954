/*
 * Chooses the character's animation each frame from the movement script's state: run while moving
 * forward on the ground, jump while airborne, idle otherwise, and idle in the menu scene. Each
 * choice cross-fades over a fraction of a second and stops any other playing clip.
 */
using UnityEngine;

[System.Serializable]
public class animations : MonoBehaviour
{
public AnimationClip run;
public AnimationClip idle;
public AnimationClip jump;
public CameraRelativeControl JoyRightScript;

public bool mazeHitCollider = false;
public string LevelName;

public virtual void Start()
{
	// Read once at start, so the menu check in Update uses the scene this object was loaded in.
	LevelName = Application.loadedLevelName;
}

public virtual void Update()
{	

	if (LevelName != "menu")
	{

		if(JoyRightScript.moveForward && JoyRightScript.character.isGrounded)
		{
			animation.CrossFade("run", 0.3f, PlayMode.StopAll);

			if (!JoyRightScript.character.isGrounded) {
			animation.CrossFade("jump", 0.3f, PlayMode.StopAll);
				}

		}
		else if (!JoyRightScript.character.isGrounded) 
			{
		animation.CrossFade("jump", 0.3f, PlayMode.StopAll);
			}
		else 
			{
		animation.CrossFade("idle", 0.3f, PlayMode.StopAll);
			}
	}
	else animation.CrossFade("idle", 0.2f, PlayMode.StopAll);

}
}
