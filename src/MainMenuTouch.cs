/*
 * Turns touches on the 3D main menu into menu state changes on GUIscript2. Each touch is cast as a
 * ray from the main camera and tested only against myLayerMask. When a touch ends over one of five
 * named menu objects, the matching menu flag is set and menuStart is cleared.
 */
using UnityEngine;

public class MainMenuTouch : MonoBehaviour 
{
	public SwipeManager SwipeManagerScript;
	
	public GUIscript2 guiscript;
	public LayerMask myLayerMask;
	
	public void Update()
	{
		// Only the instance on the object named menu_obj reads touches, so copies on other objects
		// do nothing.
		if( gameObject.name == "menu_obj")
		{
			RaycastHit hit = new RaycastHit();
			
			
			Touch[] myTouches = Input.touches;
			foreach (Touch touch in myTouches) 
			{
				Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y, 0));
				
				// Drawn only in the Scene view, ten units long.
				Debug.DrawRay(ray.origin, ray.direction * 5*2, Color.yellow);
				
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, myLayerMask)) 
				{
					   
						if(hit.collider.gameObject.name== "menu_play") 
						{
							if(touch.phase == TouchPhase.Ended)
							{
								guiscript.chooseLevel = true;
								guiscript.menuStart	  = false;
							}
						}
					
						if(hit.collider.gameObject.name== "menu_shop") 
						{
							if(touch.phase == TouchPhase.Ended)
							{
								guiscript.AchievementsMenu = true;
								guiscript.menuStart	  = false;
							}
						}
						
						if(hit.collider.gameObject.name== "menu_gp") 
						{
							if(touch.phase == TouchPhase.Ended)
							{
								guiscript.HighScoreMenu = true;
								guiscript.menuStart  = false;
							}
						}
						
						if(hit.collider.gameObject.name== "menu_rate") 
						{
							if(touch.phase == TouchPhase.Ended)
							{
								guiscript.RateMenu = true;
								guiscript.menuStart	  = false;
							}
						}
						
						if(hit.collider.gameObject.name== "menu_settings") 
						{
							if(touch.phase == TouchPhase.Ended)
							{
								guiscript.SettingsMenu = true;
								guiscript.menuStart	  = false;
							}
						}
						
				}
			}
		}
	}
}
