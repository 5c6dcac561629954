using UnityEngine;

[System.Serializable]
public class countGameObject : MonoBehaviour
{
	/// <summary>
	/// A convenience method for counting gems <3
	/// </summary>
	public virtual void Start()
	{
		// Counts only active objects tagged gem_red at the time Start runs. The tag must exist in
		// the tag list, or the call throws.
		int numberManyGems = GameObject.FindGameObjectsWithTag("gem_red").Length;
		Debug.Log("Gems number: " + numberManyGems);
	}	
}
