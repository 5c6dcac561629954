using UnityEngine;

[System.Serializable]
public class EndTimer2 : MonoBehaviour { 
	
	// VARIABLES
	
	public GUIscript2 script; // reference to GUIscript script
	public timer script2;  // reference to Timer script
	public float score; // score
	public int scoreGP;
	public string scoreHMS;
	public string newScoreHMS;
	public float FirstScore;
	public string FirstScoreString;
	public string oldScoreString;
    public float newScore; // new score to be saved
	public int newScoreGP;
	public float oldScore; // old score
	public bool EndOfLevel; // bool for when the level has ended
	public string LevelName; // name of the loaded level	
	public bool newRecord; // new record or not, current or old score to be saved
	public int i; // for loop variable 
	public int GetTotalScore; // getTotalScore
	public int total; // total score
	
	// END OF VARIABLES - - -
		
	// START
	
	public virtual void Start() {
        UpdateHScore(); // update first scores
		newRecord = false; // default false
		LevelName=Application.loadedLevelName; // get name of the loaded level
	}	
		
	// END OF START - - -	
	 
	// TRIGGER - ON TRIGGER - - - 
	// Put your own code in here, but make sure to save your level name to the HScoreLevel(number) string.
	
	public virtual void OnTriggerEnter(Collider collision) {		
		if (collision.tag != "Player" || EndOfLevel) return; // the level ends once, for the player
		if (LevelName != "menu") EndOfLevel = true; // level has ended
		script2.enabled = false; 
		score = script2.guiTime; // assign score with a time
		scoreHMS = script2.textTime;
		scoreGP = script2.guiTimeGP;
		
        PlayerPrefs.SetInt("TotalScore",scoreCounter.score);
		int TotalScore=PlayerPrefs.GetInt("TotalScore");
		PlayerPrefs.SetInt("SaveTotalScore",TotalScore+PlayerPrefs.GetInt("SaveTotalScore"));		
		
        // if end of level is reached for example
		AddScore(score, scoreHMS); // add a score to the highscore list
	}
	
	// END OF TRIGGER ON TRIGGER - - -
	
	// ADD SCORE - - - 
	// p.s. this is a BIG mess
	
	 public virtual void AddScore(float score, string scoreHMS) {
		newScore = score; // time for end of level
		newScoreGP=scoreGP;
		newScoreHMS=scoreHMS;
		
	    if(LevelName == "level0") {
            for (i = 0; i < 1; i++) {
		
			if(PlayerPrefs.HasKey(i+"HScoreLevel0")) {
			
			if ( PlayerPrefs.GetFloat( i+"HScoreLevel0") > newScore ) { // if new score is lower (faster)
            oldScore = PlayerPrefs.GetFloat(i+"HScoreLevel0"); // get old score
			oldScoreString = PlayerPrefs.GetString(i+"HScoreStringLevel0"); // get old score string
			PlayerPrefs.SetFloat(i+"HScoreLevel0", newScore); // save new score
			PlayerPrefs.SetInt(i+"HScoreLevel0GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel0", newScoreHMS); // save new score string 
            newScore = oldScore; // switch new score to be old score
			newScoreHMS=oldScoreString; // switch new string to be older string
			newRecord=true; // new record is true				
            }
			
			}
			else { // if there is no score
            PlayerPrefs.SetFloat(i+"HScoreLevel0",newScore); // set new score float 
			PlayerPrefs.SetInt(i+"HScoreLevel0GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel0",newScoreHMS); // set new score string
		 	newRecord=false; // new record is false			
            }		
			} // end of for loop
			}
					
	    if(LevelName == "level1") {
            for (i = 0; i < 1; i++) {
				
			if(PlayerPrefs.HasKey(i+"HScoreLevel1")) {
			
			if ( PlayerPrefs.GetFloat( i+"HScoreLevel1") > newScore ) {
            oldScore = PlayerPrefs.GetFloat(i+"HScoreLevel1");
			oldScoreString = PlayerPrefs.GetString(i+"HScoreStringLevel1");
			PlayerPrefs.SetFloat(i+"HScoreLevel1", newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel1GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel1", newScoreHMS);	
            newScore = oldScore;
			newScoreHMS=oldScoreString;
			newRecord=true;					
            }
			
			}
			else {
            PlayerPrefs.SetFloat(i+"HScoreLevel1",newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel1GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel1",newScoreHMS);	
		 	newRecord=false;				
            }		
			} // end of for loop
			}
			
		
		 if(LevelName == "level2") {
            for (i = 0; i < 1; i++) {
			
			if(PlayerPrefs.HasKey(i+"HScoreLevel2")) {
			
			if ( PlayerPrefs.GetFloat( i+"HScoreLevel2") > newScore ) { 
            oldScore = PlayerPrefs.GetFloat(i+"HScoreLevel2");
			oldScoreString = PlayerPrefs.GetString(i+"HScoreStringLevel2");
			PlayerPrefs.SetFloat(i+"HScoreLevel2", newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel2GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel2", newScoreHMS);	
            newScore = oldScore;
			newScoreHMS=oldScoreString;
			newRecord=true;			
            }
			
			}
			else {
            PlayerPrefs.SetFloat(i+"HScoreLevel2",newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel2GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel2",newScoreHMS);	
		 	newRecord=false;			
            }		
			} // end of for loop
			}

			if(LevelName == "level3") {
            for (i = 0; i < 1; i++) {
			
			if(PlayerPrefs.HasKey(i+"HScoreLevel3")) {
			
			if ( PlayerPrefs.GetFloat( i+"HScoreLevel3") > newScore ) { 
            oldScore = PlayerPrefs.GetFloat(i+"HScoreLevel3");
			oldScoreString = PlayerPrefs.GetString(i+"HScoreStringLevel3");
			PlayerPrefs.SetFloat(i+"HScoreLevel3", newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel3GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel3", newScoreHMS);	
            newScore = oldScore;
			newScoreHMS=oldScoreString;
			newRecord=true;			
            }
			
			}
			else {
            PlayerPrefs.SetFloat(i+"HScoreLevel3",newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel3GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel3",newScoreHMS);	
		 	newRecord=false;			
            }		
			} // end of for loop
			
			}
			
						if(LevelName == "level4") {
            for (i = 0; i < 1; i++) {
			
			if(PlayerPrefs.HasKey(i+"HScoreLevel4")) {
			
			if ( PlayerPrefs.GetFloat( i+"HScoreLevel4") > newScore ) { 
            oldScore = PlayerPrefs.GetFloat(i+"HScoreLevel4");
			oldScoreString = PlayerPrefs.GetString(i+"HScoreStringLevel4");
			PlayerPrefs.SetFloat(i+"HScoreLevel4", newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel4GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel4", newScoreHMS);	
            newScore = oldScore;
			newScoreHMS=oldScoreString;
			newRecord=true;			
            }
			
			}
			else {
            PlayerPrefs.SetFloat(i+"HScoreLevel4",newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel4GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel4",newScoreHMS);	
		 	newRecord=false;			
            }		
			} // end of for loop
			}
			
			if(LevelName == "level5") {
            for (i = 0; i < 1; i++) {
			
			if(PlayerPrefs.HasKey(i+"HScoreLevel5")) {
			
			if ( PlayerPrefs.GetFloat( i+"HScoreLevel5") > newScore ) { 
            oldScore = PlayerPrefs.GetFloat(i+"HScoreLevel5");
			oldScoreString = PlayerPrefs.GetString(i+"HScoreStringLevel5");
			PlayerPrefs.SetFloat(i+"HScoreLevel5", newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel5GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel5", newScoreHMS);	
            newScore = oldScore;
			newScoreHMS=oldScoreString;
			newRecord=true;			
            }
			
			}
			else {
            PlayerPrefs.SetFloat(i+"HScoreLevel5",newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel5GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel5",newScoreHMS);	
		 	newRecord=false;			
            }		
			} // end of for loop
			
			}
			
					if(LevelName == "level6") {
            for (i = 0; i < 1; i++) {
			
			if(PlayerPrefs.HasKey(i+"HScoreLevel6")) {
			
			if ( PlayerPrefs.GetFloat( i+"HScoreLevel6") > newScore ) {
            oldScore = PlayerPrefs.GetFloat(i+"HScoreLevel6");
			oldScoreString = PlayerPrefs.GetString(i+"HScoreStringLevel6");
			PlayerPrefs.SetFloat(i+"HScoreLevel6", newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel6GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel6", newScoreHMS);	
            newScore = oldScore;
			newScoreHMS=oldScoreString;
			newRecord=true;
            }
			
			}
			else {
            PlayerPrefs.SetFloat(i+"HScoreLevel6",newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel6GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel6",newScoreHMS);	
		 	newRecord=false;
            }		
			} // end of for loop
			}
						
			if(LevelName == "level7") {
            for (i = 0; i < 1; i++) {
			
			if(PlayerPrefs.HasKey(i+"HScoreLevel7")) {
			
			if ( PlayerPrefs.GetFloat( i+"HScoreLevel7") > newScore ) {
            oldScore = PlayerPrefs.GetFloat(i+"HScoreLevel7");
			oldScoreString = PlayerPrefs.GetString(i+"HScoreStringLevel7");
			PlayerPrefs.SetFloat(i+"HScoreLevel7", newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel7GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel7", newScoreHMS);	
            newScore = oldScore;
			newScoreHMS=oldScoreString;
			newRecord=true;			
            }
			
			}
			else {
            PlayerPrefs.SetFloat(i+"HScoreLevel7",newScore);
			PlayerPrefs.SetInt(i+"HScoreLevel7GP", newScoreGP);
			PlayerPrefs.SetString(i+"HScoreStringLevel7",newScoreHMS);	
		 	newRecord=false;			
            }		
			} // end of for loop
			}			
			
		} // end of AddScore script
	
	// END OF ADD SCORE - - - 
	
	// UPDATE HIGH SCORE 
	// Shows the current score/string depending on level
	public virtual void UpdateHScore() {
        string LevelName=Application.loadedLevelName;
		if(LevelName == "level0") {
		FirstScore=PlayerPrefs.GetFloat("0HScoreLevel0");
		FirstScoreString=PlayerPrefs.GetString("0HScoreStringLevel0");
		}
		if(LevelName == "level1") {
		FirstScore=PlayerPrefs.GetFloat("0HScoreLevel1");
		FirstScoreString=PlayerPrefs.GetString("0HScoreStringLevel1");
		}
		if(LevelName == "level2") {
		FirstScore=PlayerPrefs.GetFloat("0HScoreLevel2");
		FirstScoreString=PlayerPrefs.GetString("0HScoreStringLevel2");
		}
		if(LevelName == "level3") {
		FirstScore=PlayerPrefs.GetFloat("0HScoreLevel3");	
		FirstScoreString=PlayerPrefs.GetString("0HScoreStringLevel3");	
		}
		if(LevelName == "level4") {
		FirstScore=PlayerPrefs.GetFloat("0HScoreLevel4");	
		FirstScoreString=PlayerPrefs.GetString("0HScoreStringLevel4");	
		}
		if(LevelName == "level5") {
		FirstScore=PlayerPrefs.GetFloat("0HScoreLevel5");	
		FirstScoreString=PlayerPrefs.GetString("0HScoreStringLevel5");	
		}
		if(LevelName == "level6") {
		FirstScore=PlayerPrefs.GetFloat("0HScoreLevel6");	
		FirstScoreString=PlayerPrefs.GetString("0HScoreStringLevel6");	
		}
		if(LevelName == "level7") {
		FirstScore=PlayerPrefs.GetFloat("0HScoreLevel7");	
		FirstScoreString=PlayerPrefs.GetString("0HScoreStringLevel7");	
		}
						}
			
	// END OF UPDATE HIGH SCORE - - - 
			
} // end of script
