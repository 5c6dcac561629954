/*
 * Sets a public flag when any collider enters this object's trigger; nothing in this class ever
 * clears it.
 */
using UnityEngine;

[System.Serializable]
public class TriggerHappyEnd : MonoBehaviour
{
    public bool HappyEndingStart = false;

	public virtual void Start()
	{
		
	}
	
	/// <summary>
    /// turn on the HappyEnding
	/// </summary>
	public virtual void OnTriggerEnter( Collider collision )
	{
        HappyEndingStart = true;
	}

}
