using UnityEngine;

public class MainMenuTouch : MonoBehaviour 
{
	public SwipeManager SwipeManagerScript;
	
	public GUIscript2 guiscript;
	public LayerMask myLayerMask;
	
	public void Update()
	{
		if( gameObject.name == "menu_obj")
		{
			RaycastHit hit = new RaycastHit();
			
			
			Touch[] myTouches = Input.touches;
			foreach (Touch mytY in myTouches) 
			{
				Ray ray = Camera.main.ScreenPointToRay(new Vector3(mytY.position.x, mytY.position.y, 0));
				
				Debug.DrawRay(ray.origin, ray.direction * 5*2, Color.yellow);
				
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, myLayerMask)) 
				{
					   
						if(hit.collider.gameObject.name== "menu_play") 
						{
							if(mytY.phase == TouchPhase.Ended)
							{
								guiscript.chooseLevel = true;
								guiscript.menuStart	  = false;
							}
						}
					
						if(hit.collider.gameObject.name== "menu_shop") 
						{
							if(mytY.phase == TouchPhase.Ended)
							{
								guiscript.AchievementsMenu = true;
								guiscript.menuStart	  = false;
							}
						}
						
						if(hit.collider.gameObject.name== "menu_gp") 
						{
							if(mytY.phase == TouchPhase.Ended)
							{
								guiscript.HighScoreMenu = true;
								guiscript.menuStart  = false;
							}
						}
						
						if(hit.collider.gameObject.name== "menu_rate") 
						{
							if(mytY.phase == TouchPhase.Ended)
							{
								guiscript.RateMenu = true;
								guiscript.menuStart	  = false;
							}
						}
						
						if(hit.collider.gameObject.name== "menu_settings") 
						{
							if(mytY.phase == TouchPhase.Ended)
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
