/*
 * Runs a ghost encounter when the player enters the trigger, choosing the outcome from the blue
 * gem shield flag and the score. With the shield the ghost is fought and removed on its own;
 * without it, movement freezes and after 1.3 seconds a GUI popup flag is raised, with a save
 * offered only at 20 points or more. Update then polls the shared GUI script: a save runs
 * ContinueDestroyGhost for the ghost that caught the player, and a kill runs KillPlayer, which
 * hides the player and reloads this scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ghost : MonoBehaviour
{
    public GameObject be;
    public GameObject ghost_parent;
	public GameObject player;
	public GameObject playerBlob;
	public GUIscript2 GUIscript2script;
	public Vector3 targetPosition;
	public GameObject fightParticle;
	public GameObject soulParticle;
	public GameObject soulPlayerParticle;
	public GameObject explosionParticle;
	
	public string LevelIsLoaded;
	public int LevelIsLoadedint;
	
	public CameraRelativeControl CameraRelativeControlScript;
	public musicSwitcher musicSwitcherScript;
	
	public bool triggeredGhost = false;

public virtual void  Start (){
	LevelIsLoaded = Application.loadedLevelName;
	// Build index passed to the GUI script's LoadALevel so the same scene restarts.
	LevelIsLoadedint = Application.loadedLevel;
}

/// <summary>
/// "GUIscript2script.SavedFromGhost" is turned off in ContinueDestroyGhost
/// "GUIscript2script.PlayerKilled" is turned off after the check
/// </summary>
public virtual void  Update (){
	if (GUIscript2script.SavedFromGhost && triggeredGhost) {
		ContinueDestroyGhost ();
	}
	// The flag is cleared right after starting the coroutine, so only the first ghost whose Update
	// sees it starts KillPlayer.
	if (GUIscript2script.PlayerKilled) {
		StartCoroutine (KillPlayer ());
		GUIscript2script.PlayerKilled = false;
	}
}

/// <summary>
///  Code:
///  1. destroy ghost if gem_shield is on
///  2. lack of 20 points
///  3. 20 points or more - player can be saved via gui commands
/// </summary>
public virtual void  OnTriggerEnter( Collider collision ){
	
	// Colliders not tagged Player match none of the branches and are ignored.
	if (collision.tag == "Player" && GemBlue.shieldOnBool == true) {
		StartCoroutine (DestroyGhost ());		
	} else {
		// A negative score matches neither this branch nor the next, so the ghost does nothing.
		if (collision.tag == "Player" && GemBlue.shieldOnBool == false  && scoreCounter.score >= 0 && scoreCounter.score < 20) { // for player colliding and no ability - and no points
			StartCoroutine (LackOf20p ());	
		} else {
			if (collision.tag == "Player" && GemBlue.shieldOnBool == false  && scoreCounter.score >= 20) { // for player colliding and no ability - and enough points
				StartCoroutine (DestroyGhost20p ());
			}
		}
	}
}

/// <summary>
/// Shield path: freezes the player and shows the fight effect for 2.4 s, then restores movement,
/// hides the body and shows the soul effect. moveForward stays false. be is destroyed at 3.8 s and
/// the parent 1.4 s after the wait, so both go at about 3.8 s.
/// </summary>
public virtual IEnumerator  DestroyGhost (){
	CameraRelativeControlScript.moveForward = false;
	CameraRelativeControlScript.isMovementEnabled = false;
	musicSwitcherScript.CartoonFightSound();
	fightParticle.gameObject.SetActive(true);
	Destroy (be.gameObject, 3.8f);
	yield return  new WaitForSeconds (2.4f);
	fightParticle.gameObject.SetActive(false);
	CameraRelativeControlScript.isMovementEnabled = true;
	be.gameObject.SetActive (false);
	soulParticle.gameObject.SetActive(true);
	Destroy (ghost_parent.gameObject, 1.4f);
}

/// <summary>
/// Save-offer path; movement stays disabled here and is re-enabled in this class only by
/// ContinueDestroyGhost.
/// </summary>
public virtual IEnumerator  DestroyGhost20p (){
	// The popup paths set triggeredGhost, so a save destroys the ghost that caught the player.
	triggeredGhost = true;
	musicSwitcherScript.CartoonFightSound();
	CameraRelativeControlScript.moveForward = false;
	CameraRelativeControlScript.isMovementEnabled = false;
	fightParticle.gameObject.SetActive(true);
	yield return  new WaitForSeconds (1.3f);
	GUIscript2script.PopupKilledSaveMe = true;
	fightParticle.gameObject.SetActive(false);
}

/// <summary>
/// Same as DestroyGhost20p but raises the no-save popup, reached for scores 0 to 19.
/// </summary>
public virtual IEnumerator  LackOf20p (){
	triggeredGhost = true;
	musicSwitcherScript.CartoonFightSound();
	CameraRelativeControlScript.isMovementEnabled = false;
	CameraRelativeControlScript.moveForward = false;
	fightParticle.gameObject.SetActive(true);
	yield return  new WaitForSeconds (1.3f);
	GUIscript2script.PopupKilledNoSave = true;
	fightParticle.gameObject.SetActive(false);
}

/// <summary>
/// Hides the body at once, shows the soul effect, restores movement and clears SavedFromGhost so
/// Update does not repeat this; be and the parent follow 1.2 s and 1.3 s later.
/// </summary>
public virtual void  ContinueDestroyGhost (){
	Destroy (be.gameObject, 1.2f);
	be.gameObject.SetActive (false);
	soulParticle.gameObject.SetActive(true);
	CameraRelativeControlScript.isMovementEnabled = true;
	GUIscript2script.SavedFromGhost = false;
	Destroy (ghost_parent.gameObject, 1.3f);
}

/// <summary>
/// Hides the player and its blob with an explosion, shows the soul effect 0.3 s later, then after 3
/// more seconds (3.3 s in total) has the GUI script reload this scene.
/// </summary>
public virtual IEnumerator  KillPlayer (){
	player.gameObject.SetActive (false);
	playerBlob.gameObject.SetActive (false);
	explosionParticle.SetActive(true);
	yield return new WaitForSeconds (0.3f);
	soulPlayerParticle.gameObject.SetActive (true);
	yield return new WaitForSeconds (3);
	StartCoroutine (GUIscript2script.LoadALevel (LevelIsLoadedint));
}	
}
