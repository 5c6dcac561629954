using UnityEngine;

[System.Serializable]
public class enableNewGhost : MonoBehaviour
{
    public GameObject ghostObject;
    public GameObject ghostTarget;
	public musicSwitcher musicSwitcherScript;
	
	/// <summary>
	/// Put instance object here which will be enabled/shown!
	/// !!! ghost must be set to invisible !!!
	/// !!! arrow effects too !!!
	/// 
	/// object will destroy 2 seconds after
	/// </summary>
	public virtual void OnTriggerEnter( Collider collision )
	{
        // Only the Player tag reacts. Other colliders pass through.
        if (collision.tag == "Player")
        {
            musicSwitcherScript.ScarySound();
            ghostObject.SetActive( true );
            ghostTarget.SetActive( true );
            // Removal waits 2 s. A Player entering again in that time repeats the sound and
            // activation.
            Destroy(this.gameObject, 2);
        }
	}
}
