/*
 * Shows a full-screen info picture until the first touch, then plays a greeting clip and leaves
 * two translucent buttons. Update looks only at the first touch and only in its Began phase. Any
 * position dismisses the picture, because touchinfoZone covers the whole screen. A touch inside
 * touchZone2 raises the button alpha from 0.2 to 0.4.
 */
using UnityEngine;

public class GUIscript : MonoBehaviour 
{
	public float alpha = 0.025f;
	
	
	public bool infoscreen = true;
	public Texture infoTexture;
	
	public AudioClip hello;
	
	
	public bool touchPad2;
	public Rect touchZone2;
	
	public Rect touchinfoZone;
	
	public Vector2 position ;
	
	 public void Start()
	{	
		alpha = 0.2f;
		
		touchinfoZone = new Rect(0, 0, Screen.width, Screen.height);
		
		infoscreen = true;
	}
	
	public void OnGUI ()
	{
		if(infoscreen)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), infoTexture, ScaleMode.ScaleAndCrop, true, 0);
	
		// The tint is set after the picture is drawn, so only the buttons take this alpha.
		GUI.color = new Color(1f, 1f, 1f, alpha);
		
		if (GUI.Button (new Rect (10, 10, 50, 50), "Choose level"))
               print ("Clicked the button with an image");
            if (GUI.Button (new Rect (10, 70, 50, 30), "Click"))
               print ("Clicked the button with text");
	}
	
	public void Update()
	{
		if(Input.touchCount > 0)
		 {
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Vector2 touchPosition = Input.GetTouch(0).position;
				
					if(touchinfoZone.Contains(touchPosition) && infoscreen == true)
					{
						infoscreen = false;
					
						audio.clip = hello;
						audio.Play();
					}
					
					if(touchZone2.Contains (touchPosition))
						alpha = 0.4f;
					else
						alpha = 0.2f;
				}
				
				
				
				
		}
	}
}
