/*
 * Runs a diamond pickup that rotates while visible. On player contact it sets
 * CameraRelativeControlScript.speed to 8, shows a flame and flies away. BackToNormalSpeed waits 7
 * seconds and then restores the speed from instCharacterScript.character_speed. isSS_on is set
 * only in Start, from an SS_On key in PlayerPrefs; in that case the boost has no timer, and a
 * pickup only plays its sound and flies off.
 */
using UnityEngine;
using System.Collections;

public class GemDiamond : MonoBehaviour 
{
	public CameraRelativeControl CameraRelativeControlScript;
	
	public instCharacter instCharacterScript;
	
	public bool shouldFlyUp;
	
	public Vector3 targetPosition;
	public GameObject flame;
	
	public GameObject diamond_particle;
	
	public bool isSS_on;
	
	public musicSwitcher musicSwitcherScript;
	
	public bool GemDiamondCulling;	// CULLING
	
	public void Start()
	{
		targetPosition = new Vector3(0,1000,0);
		
		if(PlayerPrefs.HasKey ("SS_On"))
		{
			musicSwitcherScript.SpeedSound();
			
			flame.gameObject.SetActive (true);
			
			CameraRelativeControlScript.speed = 8;
			
			isSS_on = true;
		}
	}
	
	
	
	
	public void OnBecameVisible() // CULLING
	{
		GemDiamondCulling = true;
	}
	
	public void OnBecameInvisible() // CULLING
	{
		GemDiamondCulling = false;
	}
	
	public void Update()
	{
		if(GemDiamondCulling)
			transform.Rotate(Vector3.up * Time.deltaTime * 20, Space.World);
		
		if(shouldFlyUp == true)
			transform.position = Vector3.MoveTowards(transform.position, targetPosition, 30 * Time.deltaTime);
	}
	
	public void OnTriggerEnter(Collider collision) 
	{		
		if(collision.tag == "Player" && isSS_on == false)
		{
			musicSwitcherScript. GemSound();
			musicSwitcherScript.SpeedSound();
			
			shouldFlyUp = true;
			
			CameraRelativeControlScript.speed = 8;
			
			flame.gameObject.SetActive (true);
			
			diamond_particle.gameObject.SetActive(true);
			
			// The 8-second destroy outlasts the 7-second wait, because destroying the object would
			// also stop BackToNormalSpeed.
			Destroy(gameObject, 8);
			
			StartCoroutine(BackToNormalSpeed());
		}
		
		else if(collision.tag == "Player" && isSS_on == true)
		{
			musicSwitcherScript. GemSound();
			
			shouldFlyUp = true;
			
			diamond_particle.gameObject.SetActive(true);
			
			Destroy(gameObject, 8);
		}
	}
	
	public IEnumerator BackToNormalSpeed()
	{
		yield return new WaitForSeconds(7);
		
		flame.gameObject.SetActive (false);
		
		CameraRelativeControlScript.speed = instCharacterScript.character_speed;
		
		shouldFlyUp = false;
	}
}
