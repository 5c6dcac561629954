using UnityEngine;

/// <summary>
/// The game's sound effects: each plays its own clip once on this object's AudioSource.
/// </summary>
public class musicSwitcher : MonoBehaviour 
{
	public AudioClip gemSound;
	public AudioClip shieldSound;
	public AudioClip speedSound;
	public AudioClip scarySound;
	public AudioClip cartoonFightSound;
	
	public void GemSound()			{ audio.PlayOneShot(gemSound); }
	public void ShieldSound()		{ audio.PlayOneShot(shieldSound); }
	public void SpeedSound()		{ audio.PlayOneShot(speedSound); }
	public void ScarySound()		{ audio.PlayOneShot(scarySound); }
	public void CartoonFightSound()	{ audio.PlayOneShot(cartoonFightSound); }
}
