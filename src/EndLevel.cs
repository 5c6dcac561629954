/*
 * Draws the end-of-level results panel and sets the star rating once the level timer reports the
 * end. Start reads the build index of the loaded scene, picks that level's gem total and scales
 * four GUI styles to the screen. After that, OnGUI runs on every GUI event while
 * EndTimer2Script.EndOfLevel is true and GUIscript2Script.async is null. On each of those events
 * it hides the left joystick, turns on the end-level objects, sets the star texture and particles,
 * and lays out the time, best-time and gem labels. Releasing Escape loads scene 0 and clears
 * EndOfLevel, which stops the panel being drawn.
 */
using UnityEngine;

public class EndLevel : MonoBehaviour 
{
	public EndTimer2 EndTimer2Script;
	
	public GUIscript2 GUIscript2Script;
	
	public GUIStyle asking;
	public GUIStyle infoScoreStyle;  
	public GUIStyle Score3DStyle;
	public GUIStyle newRecord3DStyle;
	
	/// <summary>
	/// Denominator of the GEMS label, filled by GemsPerLevel from the matching PointsGemL field;
	/// for example, level 3 gives 200.
	/// </summary>
	public int PointsGem;
	public int PointsGemL1 = 100;
	public int PointsGemL2 = 150;
	public int PointsGemL3 = 200;
	public int PointsGemL4 = 250;
	public int PointsGemL5 = 300;
	public int PointsGemL6 = 350;
	public int PointsGemL7 = 400;
	public int PointsGemL8 = 450;
	
	/// <summary>
	/// Build index of the scene, read once in Start; it selects the gem total and the star
	/// thresholds.
	/// </summary>
	public int whatLevelID;
	
	public Texture blackBackr;
	
	/// <summary>
	/// Shared material whose mainTexture is swapped to one of the three star textures by
	/// SetStarLevelEnd.
	/// </summary>
	public Material StarMat;
	public Texture starTexEnd;
	
	public Texture star1Gold;
	public Texture star2Gold;
	public Texture star3Gold;
	
	public GameObject endlevelGUI;
	public GameObject endlevelB1;
	public GameObject endlevelB2;
	
	/// <summary>
	/// Turned on cumulatively by the rating: particle 1 alone, particles 1 and 2, or all three.
	/// </summary>
	public GameObject starParticle1;
	public GameObject starParticle2;
	public GameObject starParticle3;
	
	public GameObject LeftJoystick;
	
	public void Start () 
	{
		whatLevelID = Application.loadedLevel;
		
		GemsPerLevel();
		
		// Font sizes are chosen by screen band, and a resolution that fits no band keeps the sizes
		// already set on the styles.
		if (Screen.width <= 480 && Screen.height <= 320)
		{   
			infoScoreStyle.fontSize = 13;
			Score3DStyle.fontSize = 24;
			newRecord3DStyle.fontSize = 28;
			asking.fontSize = 20;
		}
		// Width 1024 is excluded here and from the next band, so it is handled only by the last
		// block; for example, 1024x768 gives 20, 30, 36 and 25.
		if (Screen.width < 1024 && Screen.width > 480 && Screen.height <= 600 && Screen.height > 320)
		{   
			infoScoreStyle.fontSize = 20;
			Score3DStyle.fontSize = 40;
			newRecord3DStyle.fontSize = 36;
			asking.fontSize = 50;
		}
		if (Screen.width <= 1280 && Screen.width >= 1025 && Screen.height <= 800 && Screen.height >= 600)
		{   
			infoScoreStyle.fontSize = 35;
			Score3DStyle.fontSize = 50;
			newRecord3DStyle.fontSize = 56;
			asking.fontSize = 35;
		}
		// A 1280x720 screen falls in the band above, not this one, because this test needs a
		// height above 720.
		if (Screen.width > 1280 && Screen.height > 720)
		{   
			infoScoreStyle.fontSize = 48;
			Score3DStyle.fontSize = 84;
			newRecord3DStyle.fontSize = 90;
			asking.fontSize = 80;
		}

		if (Screen.width == 1024 && Screen.height <= 768 && Screen.height >= 500)
		{
			infoScoreStyle.fontSize = 20;
			Score3DStyle.fontSize = 30;
			newRecord3DStyle.fontSize = 36;
			asking.fontSize = 25;
		}
	}
	
	public void OnGUI()
	{
		if(EndTimer2Script.EndOfLevel == true && GUIscript2Script.async == null)
		{
			// Shifts the score labels right by a thirtieth of the screen width, for example 64 px
			// at 1920 wide. The style must be reassigned because contentOffset is a Vector2 struct
			// that is copied on read.
			int offsetScore = Screen.width / 30;
			Vector2 contentOffset = Score3DStyle.contentOffset;
				
			contentOffset.x = offsetScore;
			Score3DStyle.contentOffset = contentOffset;
			// OnGUI can run several times per frame, so these activations repeat; calling
			// SetActive(true) on an active object leaves it active.
			LeftJoystick.SetActive(false);
		
			TurnOnObjectGUI();
			SetStarLevelEnd();
		
			// Centred area covering five sixths of the screen: at 1200 wide, x = 600 - 500 = 100
			// and the width is 1000.
			GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width/2.4f, Screen.height / 2 - Screen.height/2.4f, Screen.width / 1.2f, Screen.height / 1.2f), "", infoScoreStyle);
			GUILayout.BeginVertical();
			
			
			// Vertical positions are screen fractions; at 1080 high the three labels sit near y
			// 186, 292 and 348.
			GUI.Label(new Rect(0,Screen.height/5.8f, Screen.width/1.5f, Screen.height/6), "YOUR TIME: " + EndTimer2Script.scoreHMS, Score3DStyle);
			GUI.Label(new Rect(0,Screen.height/3.7f, Screen.width/2,   Screen.height/6), "BEST TIME: " + EndTimer2Script.FirstScoreString,	Score3DStyle);
			
			// GUIContent pairs the gem text with the RedGemTex icon; for example, "GEMS: 40/200"
			// on level 3.
			GUI.Label(new Rect(0,Screen.height/3.1f, Screen.width/2,   Screen.height/6), new GUIContent("GEMS: " + GUIscript2Script.displayRedGemPoints + "/" + PointsGem, GUIscript2Script.RedGemTex), Score3DStyle);

			GUILayout.EndVertical();
		
			// On every level, releasing Escape starts LoadALevel(0) as a coroutine on this
			// behaviour and sets EndOfLevel to false, so later GUI events skip the panel.
			if(whatLevelID != 8)
			{
				if(Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Escape)
				{
					StartCoroutine(GUIscript2Script.LoadALevel(0));
					EndTimer2Script.EndOfLevel = false;
				 }
			}
			else
			{
				if(Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Escape)
				{
					StartCoroutine(GUIscript2Script.LoadALevel(0));
					EndTimer2Script.EndOfLevel = false;
				}
			}
			 
			GUILayout.EndArea ();
			
			// Drawn after EndArea in full-screen coordinates and centred horizontally: x = w/2 -
			// w/6 with width w/3, so at 1200 wide both x and the width are 400.
			if(EndTimer2Script.newRecord == true) 
			{
				GUI.Label(new Rect(Screen.width/2 - Screen.width/6, Screen.height/2 - Screen.height/2.9f,  Screen.width/3, Screen.height/10.4f), "NEW RECORD!" ,newRecord3DStyle);				
				
			}
		}
	}
	
	public void TurnOnObjectGUI()
	{
		endlevelGUI.gameObject.SetActive(true);
		endlevelB1.gameObject.SetActive(true);
		endlevelB2.gameObject.SetActive(true);
	}
	
	public void TurnOnStarParticle()
	{
		
	}
	
	/// <summary>
	/// A score at or above a level's upper bound gives star1Gold and one particle. A score strictly
	/// between the bounds gives star2Gold and two particles. A score above 0, up to and including
	/// the lower bound, gives star3Gold and three particles. A score of 0 or below, or a level
	/// outside 1 to 8, changes nothing, and nothing here turns a particle off. For example, level 1
	/// with a score of 200 is between 150 and 270, so it gets star2Gold and particles 1 and 2.
	/// </summary>
	public void SetStarLevelEnd()
	{
		float score = EndTimer2Script.score;
		
		// Level 1 uses bounds 270 and 150; every later block has the same three-way shape with
		// different bounds.
		if(whatLevelID == 1)
		{
			if(score >= 270) 
			{
				StarMat.mainTexture = star1Gold;
				
				starParticle1.gameObject.SetActive(true);
			}
			else if(score > 150 && score < 270)
			{
				StarMat.mainTexture = star2Gold;
				
				starParticle1.gameObject.SetActive(true);
				
				starParticle2.gameObject.SetActive(true);
			}
			else if(score <= 150 && score > 0)
			{
				StarMat.mainTexture = star3Gold;
				
				starParticle1.gameObject.SetActive(true);
				starParticle2.gameObject.SetActive(true);
				starParticle3.gameObject.SetActive(true);
			}
		}
		
		// Levels 2 and 3 share the bounds 300 and 210.
		if(whatLevelID == 2)
		{
			if(score >= 300) 
			{
				StarMat.mainTexture = star1Gold;
				
				starParticle1.gameObject.SetActive(true);
			}
			else if(score > 210 && score < 300)
			{
				StarMat.mainTexture = star2Gold;
				
				starParticle1.gameObject.SetActive(true);
				
				starParticle2.gameObject.SetActive(true);
			}
			else if(score <= 210 && score > 0)
			{
				StarMat.mainTexture = star3Gold;
				
				starParticle1.gameObject.SetActive(true);
				starParticle2.gameObject.SetActive(true);
				starParticle3.gameObject.SetActive(true);
			}
		}
			
		if(whatLevelID == 3)
		{
			if(score >= 300) 
			{
				StarMat.mainTexture = star1Gold;
				
				starParticle1.gameObject.SetActive(true);
			}
			else if(score > 210 && score < 300)
			{
				StarMat.mainTexture = star2Gold;
				
				starParticle1.gameObject.SetActive(true);
				
				starParticle2.gameObject.SetActive(true);
			}
			else if(score <= 210 && score > 0)
			{
				StarMat.mainTexture = star3Gold;
				
				starParticle1.gameObject.SetActive(true);
				starParticle2.gameObject.SetActive(true);
				starParticle3.gameObject.SetActive(true);
			}
		}
		
		// Levels 4 and 8 share the bounds 420 and 240.
		if(whatLevelID == 4)
		{
			if(score >= 420) 
			{
				StarMat.mainTexture = star1Gold;
				
				starParticle1.gameObject.SetActive(true);
			}
			else if(score > 240 && score < 420)
			{
				StarMat.mainTexture = star2Gold;
				
				starParticle1.gameObject.SetActive(true);
				
				starParticle2.gameObject.SetActive(true);
			}
			else if(score <= 240 && score > 0)
			{
				StarMat.mainTexture = star3Gold;
				
				starParticle1.gameObject.SetActive(true);
				starParticle2.gameObject.SetActive(true);
				starParticle3.gameObject.SetActive(true);
			}	
		}
			
		if(whatLevelID == 5)
		{
			if(score >= 510) 
			{
				StarMat.mainTexture = star1Gold;
				
				starParticle1.gameObject.SetActive(true);
			}
			else if(score > 360 && score < 510)
			{
				StarMat.mainTexture = star2Gold;
				
				starParticle1.gameObject.SetActive(true);
				
				starParticle2.gameObject.SetActive(true);
			}
			else if(score <= 360 && score > 0)
			{
				StarMat.mainTexture = star3Gold;
				
				starParticle1.gameObject.SetActive(true);
				starParticle2.gameObject.SetActive(true);
				starParticle3.gameObject.SetActive(true);
			}
		}
		
		if(whatLevelID == 6)
		{
			if(score >= 570) 
			{
				StarMat.mainTexture = star1Gold;
				
				starParticle1.gameObject.SetActive(true);
			}
			else if(score > 390 && score < 570)
			{
				StarMat.mainTexture = star2Gold;
				
				starParticle1.gameObject.SetActive(true);
				
				starParticle2.gameObject.SetActive(true);
			}
			else if(score <= 390 && score > 0)
			{
				StarMat.mainTexture = star3Gold;
				
				starParticle1.gameObject.SetActive(true);
				starParticle2.gameObject.SetActive(true);
				starParticle3.gameObject.SetActive(true);
			}
		}
		
		if(whatLevelID == 7)
		{
			if(score >= 810) 
			{
				StarMat.mainTexture = star1Gold;
				
				starParticle1.gameObject.SetActive(true);
			}
			else if(score > 570 && score < 810)
			{
				StarMat.mainTexture = star2Gold;
				
				starParticle1.gameObject.SetActive(true);
				
				starParticle2.gameObject.SetActive(true);
			}
			else if(score <= 570 && score > 0)
			{
				StarMat.mainTexture = star3Gold;
				
				starParticle1.gameObject.SetActive(true);
				starParticle2.gameObject.SetActive(true);
				starParticle3.gameObject.SetActive(true);
			}
		}
		
		if(whatLevelID == 8)
		{
			if(score >= 420) 
			{
				StarMat.mainTexture = star1Gold;
				
				starParticle1.gameObject.SetActive(true);
			}
			else if(score > 240 && score < 420)
			{
				StarMat.mainTexture = star2Gold;
				
				starParticle1.gameObject.SetActive(true);
				
				starParticle2.gameObject.SetActive(true);
			}
			else if(score <= 240 && score > 0)
			{
				StarMat.mainTexture = star3Gold;
				
				starParticle1.gameObject.SetActive(true);
				starParticle2.gameObject.SetActive(true);
				starParticle3.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// At most one of these independent tests matches; an index of 0 or above 8 leaves PointsGem at
	/// its inspector value.
	/// </summary>
	public void GemsPerLevel()
	{
		if(whatLevelID == 1)
			 PointsGem = PointsGemL1;
		
		if(whatLevelID == 2)
			 PointsGem = PointsGemL2;
		
		if(whatLevelID == 3)
			 PointsGem = PointsGemL3;
		
		if(whatLevelID == 4)
			 PointsGem = PointsGemL4;
		
		if(whatLevelID == 5)
			 PointsGem = PointsGemL5;
			
		if(whatLevelID == 6)
			 PointsGem = PointsGemL6;
		
		if(whatLevelID == 7)
			 PointsGem = PointsGemL7;
			
		if(whatLevelID == 8)
			 PointsGem = PointsGemL8;
	}
}
