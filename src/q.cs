/*
 * Sets the star texture on a level-select button from that level's stored high score. The object's
 * name L1 to L8 picks the level, and its score is read from the key with index one lower. Each
 * level has two thresholds that split scores into StarGold1 for the top band, StarGold2 for the
 * middle band and StarGold3 for low scores above zero, with StarGold0 for a score of exactly zero.
 */
using UnityEngine;

[System.Serializable]
public class q : MonoBehaviour
{
	public GameObject Star;
	public Texture StarGold0;
	public Texture StarGold1;
	public Texture StarGold2;
	public Texture StarGold3;

	/// <summary>
	/// Called here only at start; call SetStarLevel again to show a score saved later.
	/// </summary>
	public virtual void  Start (){
		SetStarLevel ();
	}

	public virtual void  SetStarLevel (){

		//Highscore
		float Level0HScore = PlayerPrefs.GetFloat("0HScoreLevel0");
		// GetFloat gives 0 for a missing key, so unplayed levels land in the zero branch and get
		// StarGold0.
		float Level1HScore = PlayerPrefs.GetFloat("0HScoreLevel1");
		float Level2HScore = PlayerPrefs.GetFloat("0HScoreLevel2");
		float Level3HScore = PlayerPrefs.GetFloat("0HScoreLevel3");
		float Level4HScore = PlayerPrefs.GetFloat("0HScoreLevel4");
		float Level5HScore = PlayerPrefs.GetFloat("0HScoreLevel5");
		float Level6HScore = PlayerPrefs.GetFloat("0HScoreLevel6");
		float Level7HScore = PlayerPrefs.GetFloat("0HScoreLevel7");

		// L1 uses index 0 with thresholds 270 and 150: 270 or more gives StarGold1, 200 gives
		// StarGold2, exactly 150 gives StarGold3. A negative score matches no branch and leaves
		// the texture unchanged.
		if(gameObject.name == "L1")
		{
			if(Level0HScore >= 270)
			{
				Star.renderer.material.mainTexture = StarGold1;
			}
			else if(Level0HScore > 150 && Level0HScore < 270)
			{
				Star.renderer.material.mainTexture = StarGold2; 
			}
			else if(Level0HScore <= 150 && Level0HScore > 0)
			{
				Star.renderer.material.mainTexture = StarGold3; 
			}
			else if(Level0HScore == 0)
			{
				Star.renderer.material.mainTexture = StarGold0; 
			}
		}

		// L2 and L3 share thresholds 300 and 210: for example 250 gives StarGold2 and 210 gives
		// StarGold3.
		if(gameObject.name == "L2")
		{
			if(Level1HScore >= 300)
			{
				Star.renderer.material.mainTexture = StarGold1;
			}
			else if(Level1HScore > 210 && Level1HScore < 300)
			{
				Star.renderer.material.mainTexture = StarGold2; 
			}
			else if(Level1HScore <= 210 && Level1HScore > 0)
			{
				Star.renderer.material.mainTexture = StarGold3; 
			}
			else if(Level1HScore == 0)
			{
				Star.renderer.material.mainTexture = StarGold0; 
			}
		}

		if(gameObject.name == "L3")
		{
			if(Level2HScore >= 300)
			{
				Star.renderer.material.mainTexture = StarGold1;
			}
			else if(Level2HScore > 210 && Level2HScore < 300)
			{
				Star.renderer.material.mainTexture = StarGold2; 
			}
			else if(Level2HScore <= 210 && Level2HScore > 0)
			{
				Star.renderer.material.mainTexture = StarGold3; 
			}
			else if(Level2HScore == 0)
			{
				Star.renderer.material.mainTexture = StarGold0; 
			}
		}

		// L4 uses 420 and 240, the same as L8.
		if(gameObject.name == "L4")
		{
			if(Level3HScore >= 420)
			{
				Star.renderer.material.mainTexture = StarGold1;
			}
			else if(Level3HScore > 240 && Level3HScore < 420)
			{
				Star.renderer.material.mainTexture = StarGold2; 
			}
			else if(Level3HScore <= 240 && Level3HScore > 0)
			{
				Star.renderer.material.mainTexture = StarGold3; 
			}
			else if(Level3HScore == 0)
			{
				Star.renderer.material.mainTexture = StarGold0; 
			}
		}

		// L5 uses 510 and 360.
		if(gameObject.name == "L5")
		{
			if(Level4HScore >= 510)
			{
				Star.renderer.material.mainTexture = StarGold1;
			}
			else if(Level4HScore > 360 && Level4HScore < 510)
			{
				Star.renderer.material.mainTexture = StarGold2; 
			}
			else if(Level4HScore <= 360 && Level4HScore > 0)
			{
				Star.renderer.material.mainTexture = StarGold3; 
			}
			else if(Level4HScore == 0)
			{
				Star.renderer.material.mainTexture = StarGold0; 
			}
		}

		// L6 uses 570 and 390.
		if(gameObject.name == "L6")
		{
			if(Level5HScore >= 570)
			{
				Star.renderer.material.mainTexture = StarGold1;
			}
			else if(Level5HScore > 390 && Level5HScore < 570)
			{
				Star.renderer.material.mainTexture = StarGold2; 
			}
			else if(Level5HScore <= 390 && Level5HScore > 0)
			{
				Star.renderer.material.mainTexture = StarGold3; 
			}
			else if(Level5HScore == 0)
			{
				Star.renderer.material.mainTexture = StarGold0; 
			}
		}

		// L7 uses 810 and 570.
		if(gameObject.name == "L7")
		{
			if(Level6HScore >= 810)
			{
				Star.renderer.material.mainTexture = StarGold1;
			}
			else if(Level6HScore > 570 && Level6HScore < 810)
			{
				Star.renderer.material.mainTexture = StarGold2; 
			}
			else if(Level6HScore <= 570 && Level6HScore > 0)
			{
				Star.renderer.material.mainTexture = StarGold3; 
			}
			else if(Level6HScore == 0)
			{
				Star.renderer.material.mainTexture = StarGold0; 
			}
		}

		// L8 reads index 7 with thresholds 420 and 240.
		if(gameObject.name == "L8")
		{
			if(Level7HScore >= 420)
			{
				Star.renderer.material.mainTexture = StarGold1;
			}
			else if(Level7HScore > 240 && Level7HScore < 420)
			{
				Star.renderer.material.mainTexture = StarGold2; 
			}
			else if(Level7HScore <= 240 && Level7HScore > 0)
			{
				Star.renderer.material.mainTexture = StarGold3; 
			}
			else if(Level7HScore == 0)
			{
				Star.renderer.material.mainTexture = StarGold0; 
			}
		}

	}

}
