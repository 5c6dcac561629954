/*
 * Measures the time since a collider first enters this object's trigger, and draws it as h:mm:ss
 * near the bottom centre of the screen. Start picks a font size from the screen resolution. OnGUI
 * works out the elapsed time from startTime and splits it into hours, minutes and seconds.
 */
using UnityEngine;

public class timer : MonoBehaviour {
	public string textTime;
	
	private float startTime;
	public bool timerStart;
	
	public GUIStyle timerStyle;
	
	public float guiTime;				//cas v sekundah
	public int guiTimeGP;			//cas v sekundah x 1000
	
	public string LevelName2;
	
	public int hours;
	public int minutes;
	public int seconds;
	public int fraction;


	public void  Start (){
		LevelName2 = Application.loadedLevelName;
		
		// 480 x 320
		if(Screen.width == 480 && Screen.height == 320){
			// Branches are tested in order, and a resolution that matches none keeps the style's
			// own font size.
			timerStyle.fontSize = 27;
			}
		
		// 800 x 480 , 800 x 600
		else if(Screen.width < 1024 && Screen.width > 480 && Screen.height <= 600 && Screen.height > 320){
			timerStyle.fontSize = 45;
		}
		
		//  1280 x 1024  1280 x 800
		else if(Screen.width <= 1280 && Screen.width >= 1025 && Screen.height <= 800 && Screen.height >= 600){
			timerStyle.fontSize = 60;
		}
		
		//  1280 x 720
		else if(Screen.width > 1280 && Screen.height > 720){
			timerStyle.fontSize = 95;
		}
				
		//  1024 x 768
		else if(Screen.width == 1024 && Screen.height <= 768 && Screen.height >= 500){
			timerStyle.fontSize = 40;
		}
		
		// 320 x 240
		else if(Screen.width == 320 && Screen.height == 240){
			timerStyle.fontSize = 17;}
	}
	
	public void  OnGUI (){
		
		// Until the trigger fires, startTime follows Time.time, so elapsed time stays zero and
		// counting starts from that moment.
		if(!timerStart){
			startTime = Time.time;
		}
		
		guiTime = Time.time-startTime;
		// Elapsed milliseconds, for example 1.2345 s gives 1234.
		guiTimeGP = (int)Mathf.Floor(guiTime*1000);
		// The label shows the hours, minutes and seconds from the previous OnGUI call, because
		// they are recomputed after drawing.
		textTime = string.Format ("{0:0}:{1:00}:{2:00}", hours, minutes, seconds);
		
		// lokacija teksta in velikost
		// width/2 , height/1.1f
		GUI.Label(new Rect(Screen.width/2-(Screen.width/12), Screen.height/1.1f-(Screen.height/24),Screen.width/6,Screen.height/12), textTime, timerStyle);
		
		hours = (int)(guiTime/3600);
		// Example: guiTime 3725 s gives hours 1, minutes 62 % 60 = 2, seconds 5.
		minutes =  (int)((guiTime)/60) % 60;
		seconds = (int)((guiTime)%60);
		fraction = (int)((guiTime * 100) % 100);
	}
	
	public void  OnTriggerEnter ( Collider collision  ){
		timerStart = true;
	}
}
