using UnityEngine;

/// <summary>
///   Falling collider object :) 
///   puts the player back at the spawn point
/// </summary>
[System.Serializable]
public class fall : MonoBehaviour
{
	
public Transform spawnPoint;

public virtual void Start()
{

}

public virtual void Update()
{

}

public virtual void OnTriggerEnter( Collider collidingObject )
{
	// Matches the object name Player, not its tag.
	if (collidingObject.gameObject.name == "Player") 
	{
		// Only the transform is moved here, taking position and rotation from spawnPoint.
		collidingObject.gameObject.transform.position = spawnPoint.transform.position;		
		collidingObject.gameObject.transform.rotation = spawnPoint.transform.rotation;		
	}
}
}
