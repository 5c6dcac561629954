/*
 * Keeps a GUIText placed over a world target and fills it with a saved best time. Start sizes the
 * font by screen band, fixes the camera and reads eight saved score strings. The object's name
 * picks one of them, with GUIText1 through GUIText8 mapping to the keys ending Level0 through
 * Level7. LateUpdate then converts the target position plus offset to viewport coordinates every
 * frame, optionally clamped inside a border.
 */
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(GUIText))]
public class ObjectLabel : MonoBehaviour 
{
    public Transform target;
    public Vector3 offset = Vector3.up;
    public bool clampToScreen = false;
    public float clampBorderSize = 0.05f;
    public bool useMainCamera = true;
    public Camera cameraToUse;
    
    private Camera cam;
    private Transform thisTransform;
    private Transform camTransform;      

    public void Start()
    {
		FontSizeAdjust();
    	
		// Shown when no time is saved; PlayerPrefs.GetString returns an empty string for a missing
		// key.
		string noBestTime = "0:00:00";
		
		thisTransform = transform;
        
		// The camera is fixed here, and LateUpdate relies on cam and camTransform having been set.
		if(useMainCamera)
		{
			cam 	  = Camera.main;
		}
		else 
			cam 	  = cameraToUse;
		
		camTransform  = cam.transform;
		
		string aScoreLevel0 = PlayerPrefs.GetString("0HScoreStringLevel0");
		string aScoreLevel1	= PlayerPrefs.GetString("0HScoreStringLevel1");
		string aScoreLevel2 = PlayerPrefs.GetString("0HScoreStringLevel2");
		string aScoreLevel3 = PlayerPrefs.GetString("0HScoreStringLevel3");
		string aScoreLevel4 = PlayerPrefs.GetString("0HScoreStringLevel4");
		string aScoreLevel5	= PlayerPrefs.GetString("0HScoreStringLevel5");
		string aScoreLevel6 = PlayerPrefs.GetString("0HScoreStringLevel6");
		string aScoreLevel7 = PlayerPrefs.GetString("0HScoreStringLevel7");
		
		// For example, an object named GUIText3 shows the string stored under 0HScoreStringLevel2.
		if( gameObject.name == "GUIText1")
		{
			if(aScoreLevel0 == "") 
				guiText.text = noBestTime;
			else
				guiText.text = aScoreLevel0;
		}
		
		if( gameObject.name == "GUIText2")
		{
			if(aScoreLevel1 == "") 
				guiText.text = noBestTime;
			else 
				guiText.text = aScoreLevel1;
		}
		
		if( gameObject.name == "GUIText3")
		{
			if(aScoreLevel2 == "") 
				guiText.text = noBestTime;
			else
				guiText.text = aScoreLevel2;
		}
		
		if( gameObject.name == "GUIText4")
		{
			if(aScoreLevel3 == "") 
				guiText.text = noBestTime;
			else
				guiText.text = aScoreLevel3;
		}
		
		if( gameObject.name == "GUIText5")
		{
			if(aScoreLevel4 == "") 
				guiText.text = noBestTime;
			else
				guiText.text = aScoreLevel4;
		}
		
		if( gameObject.name == "GUIText6")
		{
			if(aScoreLevel5 == "") 
				guiText.text = noBestTime;
			else
				guiText.text = aScoreLevel5;
		}
		
		if( gameObject.name == "GUIText7")
		{
			if(aScoreLevel6 == "") 
				guiText.text = noBestTime;
			else
				guiText.text = aScoreLevel6;
		}
		
		if( gameObject.name == "GUIText8")
		{
			if(aScoreLevel7 == "") 
				guiText.text = noBestTime;
			else
				guiText.text = aScoreLevel7;
		}
		
  }

    public void LateUpdate()
    {
        if (clampToScreen)
        {
			Vector3 relativePosition = camTransform.InverseTransformPoint(target.position + offset);
            // Forcing the camera-space depth to at least 1 moves points at or behind the camera in
            // front of it, so the projection stays on the visible side.
            relativePosition.z = Mathf.Max(relativePosition.z, 1.0f);
            thisTransform.position = cam.WorldToViewportPoint(camTransform.TransformPoint(relativePosition));
            // With the default border of 0.05, x and y stay between 0.05 and 0.95 of the viewport.
            thisTransform.position = new Vector3(Mathf.Clamp(thisTransform.position.x, clampBorderSize, 1.0f - clampBorderSize),
                                             Mathf.Clamp(thisTransform.position.y, clampBorderSize, 1.0f - clampBorderSize),
                                             thisTransform.position.z);
        }
        else
        {
            thisTransform.position = cam.WorldToViewportPoint(target.position + offset);
        }
    }
	
	/// <summary>
	/// A resolution outside every band keeps the GUIText's own font size. Width 1024 matches only
	/// the last test; for example, 1024x600 gives 50.
	/// </summary>
	public void FontSizeAdjust()
	{
		if (Screen.width <= 480 && Screen.height <= 320)
			guiText.fontSize = 30;
		
		if (Screen.width < 1024 && Screen.width > 480 && Screen.height <= 600 && Screen.height > 320)
			guiText.fontSize = 50;
		
		if (Screen.width <= 1280 && Screen.width >= 1025 && Screen.height <= 800 && Screen.height >= 600)
			guiText.fontSize = 70;
		
		if (Screen.width > 1280 && Screen.height > 720)
			guiText.fontSize = 104;
		
		if (Screen.width == 1024 && Screen.height <= 768 && Screen.height >= 500)
			guiText.fontSize = 50;
	}
}
