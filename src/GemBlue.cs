/*
 * Runs a blue pickup that rotates while visible. When the player touches it, it flies toward a
 * point high above and grants a shield for 20 seconds. The shield flag is static, so every blue
 * gem shares it; while the flag is set, another gem only plays its sound, flies off and is removed
 * after 1.8 seconds. A Shield_On key in PlayerPrefs turns the shield on in Start, with no timer to
 * end it.
 */
using UnityEngine;
using System.Collections;

public class GemBlue : MonoBehaviour 
{
	public bool shouldFlyUp;
	
	public static bool shieldOnBool;
	
	public Vector3 targetPosition;
	
	public GameObject shield;
	public bool		  RotateFromGem;
	
	public bool GemBlueCulling;	// CULLING
	
	public GameObject particleBlue;
	
	public musicSwitcher musicSwitcherScript;
	
	public void Start()
	{
		targetPosition = new Vector3(0,1000,0);
		
		shieldOnBool = PlayerPrefs.HasKey ("Shield_On");
		shield.gameObject.SetActive (shieldOnBool);
		if(shieldOnBool)
			musicSwitcherScript.ShieldSound();
	}
	
	public void OnBecameVisible()  	// CULLING
	{
		GemBlueCulling = true;
	}
	
	public void OnBecameInvisible() // CULLING
	{
		GemBlueCulling = false;
	}
	
	public void Update()
	{
		if(GemBlueCulling)
			transform.Rotate(Vector3.up * Time.deltaTime * 50, Space.World);
		
		if(shouldFlyUp == true)
			transform.position = Vector3.MoveTowards(transform.position, targetPosition, 30 * Time.deltaTime);
	}
	
	public void OnTriggerEnter(Collider collision) 
	{		
		if(collision.tag == "Player" && shieldOnBool == false)
		{
			musicSwitcherScript. GemSound();
			musicSwitcherScript.ShieldSound();
			
			shouldFlyUp = true;
			
			shieldOnBool = true;
			
			RotateFromGem = true;
			
			shield.gameObject.SetActive (true);
			
			particleBlue.gameObject.SetActive(true);
			
    	  	// The destroy delay is 0.1 seconds longer than the 20-second wait in ShieldOff,
    	  	// because destroying the object would stop that coroutine before it turned the shield
    	  	// off.
    	  	Destroy(gameObject, 20.1f);
			
			StartCoroutine(ShieldOff());
		}
		
		else if(collision.tag == "Player" &&shieldOnBool == true)
		{
			musicSwitcherScript.GemSound();
			
			shouldFlyUp = true;
			particleBlue.gameObject.SetActive(true);
			Destroy(gameObject, 1.8f);
			
		}
	}
	
	public void OnTriggerExit(Collider collision)
	{
	}
	
	public IEnumerator ShieldOff()
	{
		yield return new WaitForSeconds(20);
		
		shieldOnBool = false;
		shield.gameObject.SetActive (false);
		
		shouldFlyUp = false;
	}
}
