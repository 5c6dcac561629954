/*
 * Enables the given renderer only while this object's own renderer is seen by a camera, logging
 * the state every frame.
 */
using UnityEngine;

[System.Serializable]
public class ghostCulling : MonoBehaviour
{
	public bool CullingGhost = false;
	public Renderer GhostForCulling;
	
	public virtual void OnBecameVisible(){ 
		CullingGhost = true; 
		}
	
	public virtual void OnBecameInvisible()
	{ 
		CullingGhost = false; 
	}
	
	
	
	public virtual void Update()
	{
		if (CullingGhost == true)
		{
			GhostForCulling.enabled = true;
			Debug.Log("VISIBLE ghost");
			
		}
		else if (CullingGhost == false)
		{
			GhostForCulling.enabled = false;
			Debug.Log("inVISIBLE ghost");
		}
	}
}
