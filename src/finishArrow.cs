/*
 * Bobs a finish arrow between heights 1 and 2, but only while this object's renderer is seen by a
 * camera, and hides it once any collider enters the trigger.
 */
using UnityEngine;

[System.Serializable]
public class finishArrow : MonoBehaviour
{
	public GameObject rays;
	public GameObject arrow;
	public int whatLevelID;

	public bool startfinishCulling;

	public virtual void Start()
	{
		// Scene build index, compared with 5 to 8 when the trigger fires.
		whatLevelID = Application.loadedLevel;
	}

	/// <summary>
	/// Unity calls these only if this object has a renderer; without one the arrow never moves.
	/// </summary>
	public virtual void OnBecameVisible(){ 
		startfinishCulling = true; 
		}
	
	public virtual void OnBecameInvisible(){ 
		startfinishCulling = false; 
		}

	//update
	public virtual void Update()
	{
		if(startfinishCulling == true)
		{
		   transform.position = new Vector3(transform.position.x, Mathf.PingPong (Time.time, 1)+1 , transform.position.z);
		}
	}
	//hide the arrow if colliding
	//also hide the beams on levels 5 to 8
	public virtual void OnTriggerEnter( Collider collision )
		{
			arrow.SetActive (false);
			if (whatLevelID == 5 || whatLevelID == 6 || whatLevelID == 7 || whatLevelID == 8 )
			rays.SetActive(false);
		}
	}
