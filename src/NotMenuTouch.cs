/*
 * Handles taps on the three end-of-level buttons. Each touch is raycast from the main camera
 * against myLayerMask, and a scene is loaded through GUIscript2 when the touch ends over a button.
 */
using UnityEngine;

public class NotMenuTouch : MonoBehaviour 
{
	public SwipeManager SwipeManagerScript;
	
	public GUIscript2 guiScript2;
	
	public int LoadedLevelID;
	public int whatLevelIsLoaded;
	
	public LayerMask myLayerMask;
	
	public void Start()
	{
		// Read once in Start, so the scene indices below are relative to the scene this object
		// started in.
		whatLevelIsLoaded = Application.loadedLevel;
	}
	
	public void Update()
	{
		RaycastHit hit = new RaycastHit();
			
			
		Touch[] myTouches = Input.touches;
		foreach (Touch touch in myTouches) 
		{
				Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y, 0));
				
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, myLayerMask)) 
				{
					if(hit.collider.gameObject.name== "endlevel_nextLevel") 
					{
						if(touch.phase == TouchPhase.Ended)
						{
							// The next level is the following build index; for example, scene 3
							// loads scene 4.
							StartCoroutine(guiScript2.LoadALevel(whatLevelIsLoaded + 1));
						}
					}
					
					if(hit.collider.gameObject.name== "endlevel_mainMenu") 
					{
						if(touch.phase == TouchPhase.Ended)
						{
							StartCoroutine(guiScript2.LoadALevel(0));
						}
					}	
					
					if(hit.collider.gameObject.name== "endlevel_playAgain") 
					{
						if(touch.phase == TouchPhase.Ended)
						{
							StartCoroutine(guiScript2.LoadALevel(whatLevelIsLoaded));
						}
					}	
					
				}
		}
	}
}
