using UnityEngine;

/// <summary>
/// Serializable so its fields appear and save within an owning component.
/// </summary>
[System.Serializable]
public class CharacterMotorSliding {
	// does this script currently respect sliding?
	public bool enabled = true;
	// speed
	public float slidingSpeed = 15.0f;
	
	// How fast does the character change sliding directions?
	public float sidewaysControl = 1.0f;
	
	// How much do we slow down when running up a slope?
	public float speedControl = 0.4f;
	
}
