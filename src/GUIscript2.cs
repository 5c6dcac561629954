/*
 * Drives the immediate-mode GUI for both the main menu scene and the maze levels. Start sizes
 * buttons and fonts to the screen and restores the saved mute state. Update turns the requested
 * pause, mute and map flags into actual changes. OnGUI draws whichever menus, popups and HUD the
 * public boolean flags select. Each state change is guarded by a paired latch (stopMassPause,
 * stopMassMute, MapFunctionStop, the OffScript flags), so it runs once per change rather than
 * every frame. Scene changes go through LoadALevel, whose pending operation also shows the loading
 * overlay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class GUIscript2 : MonoBehaviour
{
	public GUIStyle buttonStajl;
	public GUIStyle asking;
	public GUIStyle yesno;
	public GUIStyle procenty;
	public GUIStyle loading;
	public GUIStyle yesnoMenu;
	public GUIStyle askingPurple;
	public GUIStyle askingPurpleWhich;
	public GUIStyle askingPurpleGray;
	public GUIStyle askingPurpleWhite;
	public GUIStyle askingRate;
	/// <summary>
	/// Root main-menu screen flag. Every submenu's Escape or back path sets it true again.
	/// </summary>
	public bool menuStart = true;
	public bool chooseLevel;
	public bool HighScoreMenu;
	public bool CreditsMenu;
	public bool SettingsMenu;
	public bool RateMenu;
	public bool AchievementsMenu;
	public bool willLoad;
	/// <summary>
	/// Latch for SoundsMute: true means sound is currently applied as on, false means muted.
	/// SoundsMute acts only when isMuted disagrees with it.
	/// </summary>
	public bool stopMassMute;
	/// <summary>
	/// Mirrors the applied mute state. It is written only by SoundsMute.
	/// </summary>
	public bool muteForGA;
	public bool LeaderboardsOn;
	public bool AchievementsOn;
	public bool HighScoresWindow;
	public bool SignOutInHS;
	public bool rateSwitch;
	public Rect touchinfoZone;
	public Texture HighScoreTex;
	public Texture leaderboardTex;
	public Texture leaderboardTexGray;
	public Texture leaderboardTexSwitcher;
	public Texture achievementsTex;
	public Texture achievementsTexGray;
	public Texture achievementsTexSwitcher;
	public Texture GPGSwhiteTexGray;
	public Texture GPGSwhiteTexGreen;
	public Texture GPGSwhiteTex;
	public Texture GPGStexSwitcher;
	public Texture GPGStexSwitcherMM;
	public Texture starTex;
	public Texture creditsTex;
	public Texture2D askingBackgr;
	public Texture askingBackgr_35op;
	public Texture2D loadingBackground;
	public Texture2D emptyProgressBar;
	public Texture2D fullProgressBar;
	/// <summary>
	/// Set by LoadALevel. While non-null (and fullHD is false), OnGUI covers the screen with the
	/// loading overlay.
	/// </summary>
	public AsyncOperation async;
	/// <summary>
	/// Text scrolled upward in the credits screen. It is drawn as one label whose height is
	/// heightCredits.
	/// </summary>
	private String CreditsTxt = "\n\nCREATED BY\nSAM\n\nMUSIC\nAldwyn\nKevin MacLeod (incompetech.com):\n'Bassa Island Game Loop'\n'Slow Ska Game Loop'\n'Adventure Meme'\n'Destiny Day'\n'Ibn Al-Noor'\n'The Other Side of the Door'\n'Monkeys Spinning Monkeys'\nLicensed under Creative Commons:\nBy Attribution 3.0\nhttp://creativecommons.org/\nlicenses/by/3.0/ \n\nSOUNDS\nHanna-Barbera SoundFX\nfreesounds.org:\nechofield\nmarblecat\nquietpond\nredkettle\nsandpiper\n\nTEXTURES\ndeviantart: lumenbrush\npixelgrove\nCGTextures.com\n\nMODELS\nFor level 5 and 6:\nStudio Tern 3D\nwillowcraft\n\nCONTACT\ncontact@studio.example";
	/// <summary>
	/// Vertical position of the credits label inside its area. It starts at 0 and goes negative as
	/// the text scrolls up.
	/// </summary>
	public float offset;
	/// <summary>
	/// Credits scroll rate in pixels per second. ScreenSizeAdjust raises it only for the two
	/// largest screen classes; otherwise it keeps this value or the one set in the inspector.
	/// </summary>
	public float speed = 2F;
	/// <summary>
	/// Height of the credits label, set by ScreenSizeAdjust as a multiple of the screen height. For
	/// example, at 480x320 it is 320 * 4 = 1280.
	/// </summary>
	public float heightCredits;
	/// <summary>
	/// Button sizes in pixels. These defaults remain when the screen matches none of the
	/// ScreenSizeAdjust branches.
	/// </summary>
	private int MuteWidth = 64;
	private int MuteHeight = 64;
	private int CreditsWidth = 32;
	private int CreditsHeight = 32;
	private int PlayPauseWidth = 64;
	private int PlayPauseHeight = 64;
	private int MapButtonWidth = 128;
	private int MapButtonHeight = 128;
	private int ZoomOr2DmoveButtonWidth = 128;
	private int ZoomOr2DmoveButtonHeight = 128;
	private int GemPointsWidth = 128;
	private int GemPointsHeight = 128;
	/// <summary>
	/// Requested states. SoundsMute and Update apply them on the next frame instead of OnGUI
	/// applying them directly.
	/// </summary>
	public bool isMuted;
	public bool pausefunction;
	public bool isMapEnabled;
	public bool is2DsteeringEnabled;
	public bool exitToMM;
	public bool exitToMMvolcano;
	public bool MazeRated;
	public bool MazeRatedonQuit;
	public bool NoRateExit;
	public bool fullHD;
	/// <summary>
	/// Pause latch: true means the running state (timeScale 1) has been applied, false means
	/// paused.
	/// </summary>
	public bool stopMassPause;
	/// <summary>
	/// One-shot guards so the achievements and level-select setup (camera and object toggles) runs
	/// once per opening, not on every OnGUI event.
	/// </summary>
	public bool AchvMenuOffScript;
	public bool ChooseLevelMenuOffScript;
	/// <summary>
	/// Style drawn on the main-menu mute button. It is chosen by SoundsMute and left null until
	/// SoundsMute first runs.
	/// </summary>
	private GUIStyle soundStyleSwitch;
	public GUIStyle soundStyle;
	public GUIStyle soundStyleMuted;
	public GUIStyle creditsStyle;
	public GUIStyle mapStyle;
	/// <summary>
	/// Style drawn on the pause and back buttons. Update switches it between pauseStyle and
	/// playStyle.
	/// </summary>
	private GUIStyle pauseStyleSwitch;
	public GUIStyle pauseStyle;
	public GUIStyle playStyle;
	public GUIStyle MenuStyle;
	public String whatLevelIsLoaded;
	public int whatLevelIsLoadedint;
	public EndTimer2 scriptEndTimer;
	public TouchCameraJS TouchCameraScript;
	public GameObject _unityAdsStart;
	public GameObject ThirdPCamera;
	public GameObject Map2DCamera;
	public GameObject Map2DPointer;
	public GameObject MapRadar;
	public GameObject LeftJoy;
	public String displayRedGemPoints;
	public GameObject AchievementsPlanes;
	public GameObject chooseLevelPlanes;
	public GameObject AchievementsCamera;
	public GameObject MazeLogo;
	public GameObject menuobj;
	public GameObject gemToOff;
	public GameObject whiteBackground;
	public GameObject CharMainCamera;
	public GameObject GemMainCamera;
	public bool ZoomMoveMapOr2DStop;
	/// <summary>
	/// Set when the map opens. On close, it lets MapFunction restore the touch camera's
	/// orthographic size.
	/// </summary>
	public bool enableOrtoStartValue;
	public bool MapFunctionStop;
	public int GetTotalScore;
	public int SumTotalScore;
	/// <summary>
	/// Map toggle button style, swapped by MapFunction. Start seeds it with mapButtonStyle.
	/// </summary>
	private GUIStyle mapButtonStyleSwitch;
	public GUIStyle mapButtonStyle;
	public GUIStyle mapButton3DStyle;
	public Texture RedGemTex;
	public Texture RedGemTex20p;
	public Texture RedGemTex20pGray;
	public Texture tvAd;
	public Texture returnTex;
	public bool PopupKilledNoSave;
	public bool PopupKilledSaveMe;
	public bool SavedFromGhost;
	public bool PlayerKilled;
	public bool NeedGemsPopup;
	public bool LackOfInternetPopup;
	private int CheatScore;
	private String CheatScoreString;
	public Int32 index;
	public GameObject menugp;
	public Texture menugpTex;
	public Texture menugpGreen;
	public Texture menugpGrey;
	public GameObject cookiesConsentBannerGui;
	public GameObject MazeWarBannerGui;
    [NonSerialized]
    public static GUIscript2 Instance;
    public bool stopMassInterstitial;

	public virtual void Awake ()
	{
		// Assigned in Awake so it is available to other components' Start methods, which run after
		// every Awake.
		Instance = this;
	}

	public virtual void Start ()
	{
        stopMassInterstitial = false;
		mapButtonStyleSwitch = mapButtonStyle;
		ScreenSizeAdjust ();
		// Resets the shared static score on every scene start.
		scoreCounter.score = 0;
		// The scene name is compared with "menu" throughout to choose main-menu behaviour or
		// in-level behaviour.
		whatLevelIsLoaded = Application.loadedLevelName;
		whatLevelIsLoadedint = Application.loadedLevel;
		// Only the presence of the "Mute" key matters. With isMuted and stopMassMute both true,
		// the first SoundsMute call in the menu takes its mute branch, which also sets the muted
		// button style. Without the key, isMuted stays false, stopMassMute false triggers the
		// unmute branch, and soundStyleSwitch gets the normal style.
		if (PlayerPrefs.HasKey ("Mute")) {
			AudioListener.volume = 0f;
			this.isMuted = true;
			this.stopMassMute = true;
		} else {
			this.stopMassMute = false;
		}
		this.chooseLevel = false;
		this.stopMassPause = false;
		this.rateSwitch = false;
		// Time.timeScale is global and survives scene loads. Leaving a level through the pause
		// dialog happens at timeScale 0, so it must be restored here.
		Time.timeScale = 1f;
		if (this.whatLevelIsLoaded == "menu") {
			this.menuStart = true;
		}
	}

	public virtual void Update ()
	{
		// Mute is applied only in the menu scene, the only place its button is drawn.
		if (this.whatLevelIsLoaded == "menu") {
			SoundsMute ();
		}
		MapFunction ();
		// Example: the pause button sets pausefunction true while stopMassPause is true, so the
		// second branch freezes time and shows the play style. Setting pausefunction false later
		// takes the first branch, which resumes time and closes the exit dialog. Each branch fires
		// once because it flips the latch.
		if (!this.pausefunction && !this.stopMassPause) {
			this.stopMassPause = true;
			Time.timeScale = 1f;
			this.pauseStyleSwitch = this.pauseStyle;
			this.exitToMM = false;
		} else {
			if (this.pausefunction && this.stopMassPause) {
				this.stopMassPause = false;
				Time.timeScale = 0f;
				this.pauseStyleSwitch = this.playStyle;
			}
		}
		// Escape inside a level both pauses and opens the Main Menu / Resume dialog.
		if (Input.GetKeyUp (KeyCode.Escape) && this.whatLevelIsLoaded != "menu") {
			this.pausefunction = true;
			this.exitToMM = true;
		}
	}

	public virtual void OnGUI ()
	{
		// OnGUI runs several times per frame (layout, repaint, input). Key checks use
		// Event.current KeyDown so each press is handled once. Blocks drawn later paint over
		// earlier ones.
		if (this.whatLevelIsLoaded == "menu" && this.menuStart) {
			// These three Escape checks cover every case. If not yet rated and the "0HScoreLevel0"
			// key exists, the rating prompt opens; if already rated, or if neither key exists, the
			// app quits.
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape && !PlayerPrefs.HasKey ("AlreadyRated") && PlayerPrefs.HasKey ("0HScoreLevel0")) {
				this.rateSwitch = true;
			}
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape && PlayerPrefs.HasKey ("AlreadyRated")) {
				Application.Quit ();
			}
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape && !PlayerPrefs.HasKey ("AlreadyRated") && !PlayerPrefs.HasKey ("0HScoreLevel0")) {
				Application.Quit ();
			}
			// Both buttons write "AlreadyRated", so after either choice the next Escape quits
			// directly.
			if (!PlayerPrefs.HasKey ("AlreadyRated") && PlayerPrefs.HasKey ("0HScoreLevel0") && this.rateSwitch) {
				GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), askingBackgr);
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 3.84f, Screen.height / 6.4f - Screen.height / 3.84f, Screen.width / 1.92f, Screen.height / 1.92f), this.starTex);
				GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "If you enjoyed 3D Maze 2\n please leave us a good review! :)", this.askingRate);
				GUILayout.BeginHorizontal ();
				if (GUI.Button (new Rect (0f, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "Rate", this.yesno)) {
					this.MazeRatedonQuit = true;
					this.rateSwitch = false;
					PlayerPrefs.SetString ("AlreadyRated", "Rated");
					Application.OpenURL ("market://details?id=com.lorrorix.Maze2");
				}
				if (GUI.Button (new Rect (Screen.width / 4 + 2, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "No, exit", this.yesno)) {
					PlayerPrefs.SetString ("AlreadyRated", "Rated");
					this.NoRateExit = true;
					this.rateSwitch = false;
					Application.Quit ();
				}
				GUILayout.EndHorizontal ();
				GUILayout.EndArea ();
			}
			// Resetting offset whenever the root menu is shown makes the credits start from the
			// top each time they are opened.
			this.offset = 0f;
			this.yesnoMenu.normal.textColor = Color.white;
			// Only flips the request. SoundsMute applies it, together with the PlayerPrefs write,
			// on the next Update.
			if (GUI.Button (new Rect (Screen.width / 85.4f, Screen.height / 48, this.MuteWidth, this.MuteHeight), string.Empty, this.soundStyleSwitch)) {
				this.isMuted = !this.isMuted;
			}
			if (GUI.Button (new Rect (Screen.width / 85.4f, Screen.height - this.CreditsHeight - Screen.height / 48, this.CreditsWidth, this.CreditsHeight), string.Empty, this.creditsStyle)) {
				this.CreditsMenu = true;
				this.menuStart = false;
			}
			this.menugp.renderer.material.mainTexture = this.menugpTex;
		}
		// While this flag is set, the object toggles below are reapplied on every OnGUI event.
		// Escape reverses them and returns to the root menu.
		if (this.HighScoreMenu) {
			this.yesnoMenu.normal.textColor = Color.white;
			this.AchievementsCamera.camera.active = true;
			this.ThirdPCamera.SetActiveRecursively (false);
			this.MazeLogo.SetActive (false);
			this.menuobj.SetActive (false);
			this.gemToOff.SetActive (false);
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape) {
				this.HighScoreMenu = false;
				this.menuStart = true;
				this.menuStart = true;
				this.MazeLogo.SetActive (true);
				this.menuobj.SetActive (true);
				this.gemToOff.SetActive (true);
				this.AchievementsCamera.camera.active = false;
				this.ThirdPCamera.SetActiveRecursively (true);
			}
			GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 3.5f, Screen.height / 2 - Screen.height / 3.5f, Screen.width / 1.75f, Screen.height / 1.75f), string.Empty, this.askingPurple);
			GUILayout.BeginHorizontal ();
			// These buttons only raise public flags; nothing in this class reads them.
			if (GUI.Button (new Rect (Screen.width / 28.5f, Screen.height / 19, Screen.width / 2, Screen.height / 7), new GUIContent (" LEADERBOARDS", this.leaderboardTexSwitcher), this.askingPurpleWhich)) {
				this.LeaderboardsOn = true;
			}
			if (GUI.Button (new Rect (Screen.width / 28.5f, Screen.height / 4.58f, Screen.width / 2, Screen.height / 7), new GUIContent (" ACHIEVEMENTS", this.achievementsTexSwitcher), this.askingPurpleWhich)) {
				this.AchievementsOn = true;
			}
			if (GUI.Button (new Rect (Screen.width / 28.5f, Screen.height / 2.6f, Screen.width / 2, Screen.height / 7), new GUIContent (" SIGN OUT", this.GPGStexSwitcher), this.askingPurpleWhich)) {
				this.SignOutInHS = true;
			}
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
		}
		if (this.RateMenu) {
			this.yesnoMenu.normal.textColor = Color.black;
			this.AchievementsCamera.camera.active = true;
			this.ThirdPCamera.SetActiveRecursively (false);
			this.MazeLogo.SetActive (false);
			this.menuobj.SetActive (false);
			this.gemToOff.SetActive (false);
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape) {
				this.RateMenu = false;
				this.menuStart = true;
				this.MazeLogo.SetActive (true);
				this.menuobj.SetActive (true);
				this.gemToOff.SetActive (true);
				this.AchievementsCamera.camera.active = false;
				this.ThirdPCamera.SetActiveRecursively (true);
			}
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 3.84f, Screen.height / 6.4f - Screen.height / 3.84f, Screen.width / 1.92f, Screen.height / 1.92f), this.starTex);
			GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "If you enjoyed 3D Maze 2\n please leave us a good review! :)", this.askingRate);
			GUILayout.BeginHorizontal ();
			if (GUI.Button (new Rect (0f, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "Rate!", this.yesno)) {
				this.RateMenu = false;
				this.menuStart = true;
				this.MazeRated = true;
				this.MazeLogo.SetActive (true);
				this.menuobj.SetActive (true);
				this.AchievementsCamera.camera.active = false;
				this.ThirdPCamera.SetActiveRecursively (true);
				Application.OpenURL ("market://details?id=com.lorrorix.Maze2");
			}
			if (GUI.Button (new Rect (Screen.width / 4 + 2, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "No thanks", this.yesno)) {
				this.RateMenu = false;
				this.menuStart = true;
				this.MazeLogo.SetActive (true);
				this.menuobj.SetActive (true);
				this.AchievementsCamera.camera.active = false;
				this.ThirdPCamera.SetActiveRecursively (true);
			}
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
		}
		// The setup runs once per opening. Escape undoes it and clears AchvMenuOffScript so the
		// next opening runs the setup again.
		if (this.AchievementsMenu) {
			if (!this.AchvMenuOffScript) {
				this.yesnoMenu.normal.textColor = Color.black;
				this.ThirdPCamera.SetActiveRecursively (false);
				this.AchievementsCamera.camera.active = true;
				this.AchievementsPlanes.SetActive (true);
				this.MazeLogo.SetActive (false);
				this.menuobj.SetActive (false);
				this.gemToOff.SetActive (true);
				this.CharMainCamera.SetActive (false);
				this.GemMainCamera.SetActive (false);
				this.AchvMenuOffScript = true;
			}
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape) {
				this.AchievementsMenu = false;
				this.menuStart = true;
				this.AchievementsPlanes.SetActive (false);
				this.MazeLogo.SetActive (true);
				this.menuobj.SetActive (true);
				this.gemToOff.SetActive (false);
				this.AchievementsCamera.camera.active = false;
				this.ThirdPCamera.SetActiveRecursively (true);
				this.CharMainCamera.SetActive (true);
				this.GemMainCamera.SetActive (true);
				this.AchvMenuOffScript = false;
			}
			// The total score is re-read from PlayerPrefs on every OnGUI call, so changes saved
			// elsewhere show immediately.
			this.SumTotalScore = PlayerPrefs.GetInt ("SaveTotalScore");
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 21, Screen.height / 2 - Screen.height / 2f, Screen.width / 2, Screen.height / 6), new GUIContent (" " + this.SumTotalScore), this.buttonStajl);
		}
		if (this.CreditsMenu) {
			this.MazeLogo.SetActive (false);
			this.menuobj.SetActive (false);
			this.gemToOff.SetActive (false);
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape) {
				this.CreditsMenu = false;
				this.menuStart = true;
				this.MazeLogo.SetActive (true);
				this.menuobj.SetActive (true);
				this.gemToOff.SetActive (false);
			}
			// The offset advances only on Repaint. Otherwise the several events per frame would
			// scroll several times faster. Example: speed 2 at 0.016 s per frame gives -0.032 px
			// per frame.
			if (Event.current.type == EventType.Repaint) {
				this.offset -= Time.deltaTime * this.speed;
			}
			GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), this.askingBackgr);
			this.yesnoMenu.normal.textColor = Color.black;
			GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 2, Screen.height / 2 - Screen.height / 3.6f, Screen.width / 1f, Screen.height / 1.8f), string.Empty, this.yesnoMenu);
			GUILayout.BeginVertical ();
			// The label is placed at y = offset inside the area, so a growing negative offset
			// slides the text upward and clips it at the area's top.
			GUI.Label (new Rect (0f, this.offset, Screen.width / 1f, this.heightCredits), this.CreditsTxt, this.yesnoMenu);
			GUILayout.EndVertical ();
			GUILayout.EndArea ();
		}
		if (this.SettingsMenu) {
			this.MazeLogo.SetActive (false);
			this.menuobj.SetActive (false);
			this.gemToOff.SetActive (false);
			this.whiteBackground.SetActive (true);
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape) {
				this.SettingsMenu = false;
				this.menuStart = true;
				this.MazeLogo.SetActive (true);
				this.menuobj.SetActive (true);
				this.gemToOff.SetActive (false);
				this.whiteBackground.SetActive (false);
			}
			this.yesnoMenu.normal.textColor = Color.black;
			GUI.Label (new Rect (Screen.width / 4, 0f, Screen.width / 2, Screen.height / 5), "QUALITY SETTINGS", this.yesnoMenu);
			GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 3.5f, Screen.height / 2 - Screen.height / 3.5f, Screen.width / 1.75f, Screen.height / 1.75f), string.Empty, this.askingPurple);
			// Draws one button per quality level and applies the clicked index. The second
			// argument of SetQualityLevel also applies the expensive setting changes.
			string[] names = QualitySettings.names;
			GUILayout.BeginVertical ();
			for (Int32 i = 0; i < names.Length; i++) {
				if (GUILayout.Button (names [i], this.yesno)) {
					QualitySettings.SetQualityLevel (i, true);
				}
				// Renames the third entry in the local array before its button is drawn, since
				// this runs on the first pass. The third button therefore shows that label, while
				// the level index passed on click is unchanged.
				if (!String.IsNullOrEmpty (names [2])) {
					names [2] = "Simple (Standard)";
				}
			}
			GUILayout.EndVertical ();
			GUILayout.EndArea ();
		}
		if (this.chooseLevel) {
			// Same one-shot pattern as the achievements screen. Escape clears both guards so
			// either screen redoes its setup on the next opening.
			if (!this.ChooseLevelMenuOffScript) {
				this.yesnoMenu.normal.textColor = Color.black;
				this.chooseLevelPlanes.SetActiveRecursively (true);
				this.MazeLogo.SetActive (false);
				this.menuobj.SetActive (false);
				this.gemToOff.SetActive (true);
				this.AchievementsCamera.camera.active = true;
				this.ThirdPCamera.SetActiveRecursively (false);
				this.CharMainCamera.SetActive (false);
				this.GemMainCamera.SetActive (false);
				this.SumTotalScore = PlayerPrefs.GetInt ("SaveTotalScore");
				this.ChooseLevelMenuOffScript = true;
			}
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 21, Screen.height / 2 - Screen.height / 2f, Screen.width / 2, Screen.height / 6), new GUIContent (" " + this.SumTotalScore), this.buttonStajl);
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape) {
				this.chooseLevel = false;
				this.menuStart = true;
				this.MazeLogo.SetActive (true);
				this.menuobj.SetActive (true);
				this.gemToOff.SetActive (false);
				this.chooseLevelPlanes.SetActiveRecursively (false);
				this.AchievementsCamera.camera.active = false;
				this.ThirdPCamera.SetActiveRecursively (true);
				this.CharMainCamera.SetActive (true);
				this.GemMainCamera.SetActive (true);
				this.AchvMenuOffScript = false;
				this.ChooseLevelMenuOffScript = false;
			}
		}
		// Shared back button for every submenu. From HighScoresWindow it steps back to
		// HighScoreMenu; from any other submenu it returns to the root through ExitWithButton.
		if (this.chooseLevel || this.CreditsMenu || this.HighScoreMenu || this.HighScoresWindow || this.RateMenu || this.AchievementsMenu || this.SettingsMenu) {
			if (GUI.Button (new Rect (Screen.width / 85.4f, Screen.height / 48, Screen.width / 13.34f, Screen.height / 7.5f), string.Empty, this.pauseStyleSwitch)) {
				if (this.HighScoresWindow) {
					this.HighScoresWindow = false;
					this.HighScoreMenu = true;
				} else {
					this.ExitWithButton ();
				}
			}
		}
		// The in-level HUD is drawn only until the end timer reports the end of the level.
		if (!this.scriptEndTimer.EndOfLevel && this.whatLevelIsLoaded != "menu") {
			// The score counter is hidden while the map is open.
			this.displayRedGemPoints = string.Format ("{0}", scoreCounter.score);
			if (!this.isMapEnabled) {
				GUI.Label (new Rect (Screen.width / 2 + Screen.width / 2.5f, Screen.height / 1.1f - Screen.height / 7.5f, Screen.width / 6.66f, Screen.height / 3.75f), new GUIContent (this.displayRedGemPoints), this.procenty);
			}
			// Only flips the request. MapFunction swaps the cameras on the next Update.
			if (GUI.Button (new Rect (Screen.width / 84, Screen.height - this.MapButtonHeight - Screen.height / 2, this.MapButtonWidth, this.MapButtonHeight), string.Empty, this.mapButtonStyleSwitch)) {
				this.isMapEnabled = !this.isMapEnabled;
			}
			// The first press pauses and opens the dialog. A second press sets pausefunction
			// false, and Update then clears exitToMM, closing the dialog.
			if (GUI.Button (new Rect (Screen.width / 85.4f, Screen.height / 46, this.PlayPauseWidth, this.PlayPauseHeight), string.Empty, this.pauseStyleSwitch)) {
				this.pausefunction = !this.pausefunction;
				this.exitToMM = true;
			}
			if (this.exitToMM) {
				GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), this.askingBackgr);
				GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 2.4f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 1.2f, Screen.height / 1.2f), string.Empty, this.asking);
				GUILayout.BeginHorizontal ();
				// Loads scene index 0 asynchronously and disables the end timer's script2
				// component. Time stays frozen until the next scene's Start resets timeScale.
				if (GUI.Button (new Rect (Screen.width / 30, Screen.height / 4.2f, Screen.width / 2.6f, Screen.height / 2.8f), "Main Menu", this.yesno)) {
					StartCoroutine (this.LoadALevel (0));
					this.scriptEndTimer.script2.enabled = false;
				}
				if (GUI.Button (new Rect (Screen.width / 2.6f + Screen.width / 30 + 2f, Screen.height / 4.2f, Screen.width / 2.6f, Screen.height / 2.8f), "Resume", this.yesno)) {
					this.exitToMM = false;
					this.pausefunction = false;
				}
				GUILayout.EndHorizontal ();
				GUILayout.EndArea ();
			}
			// Forces pausefunction true on every OnGUI call while shown, so the Update latch keeps
			// time frozen until a button clears the popup.
			if (this.PopupKilledNoSave) {
				GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), this.askingBackgr);
				GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 2.4f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 1.2f, Screen.height / 1.2f), string.Empty, this.asking);
				GUILayout.BeginHorizontal ();
				GUI.Label (new Rect (Screen.width / 3f, Screen.height / 20, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent ("GHOST!"), this.buttonStajl);
				this.pausefunction = true;
				if (GUI.Button (new Rect (Screen.width / 4.2f, Screen.height / 2, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent ("Save Me", this.RedGemTex20pGray), this.yesno)) {
				}
				GUI.DrawTexture (new Rect (Screen.width / 4.2f, Screen.height / 2, Screen.width / 2.6f, Screen.height / 3.8f), this.askingBackgr_35op);
				if (GUI.Button (new Rect (Screen.width / 30, Screen.height / 5.4f, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent ("Watch Video to Save Me", this.tvAd), this.yesno)) {
					this._unityAdsStart.SendMessage ("ShowUnityAd");
				}
				// Closes the popup and unpauses, raising PlayerKilled rather than reloading the
				// scene here.
				if (GUI.Button (new Rect (Screen.width / 2.6f + Screen.width / 30 + 2f, Screen.height / 5.4f, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent ("Restart", this.returnTex), this.yesno)) {
					this.pausefunction = false;
					this.PlayerKilled = true;
					this.PopupKilledNoSave = false;
				}
				GUILayout.EndHorizontal ();
				GUILayout.EndArea ();
			}
			if (this.PopupKilledSaveMe) {
				GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), this.askingBackgr);
				GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 2.4f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 1.2f, Screen.height / 1.2f), string.Empty, this.asking);
				GUILayout.BeginHorizontal ();
				// Same freeze as the other ghost popup. This variant's Save Me button is live.
				this.pausefunction = true;
				GUI.Label (new Rect (Screen.width / 3f, Screen.height / 20, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent ("GHOST!"), this.buttonStajl);
				if (GUI.Button (new Rect (Screen.width / 30, Screen.height / 5.4f, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent ("Watch Video to Save Me", this.tvAd), this.yesno)) {
					this._unityAdsStart.SendMessage ("ShowUnityAd");
				}
				// Spends score through scoreCounter.SubtractScore, marks the player saved, and
				// notifies the _unityAdsStart object by message name.
				if (GUI.Button (new Rect (Screen.width / 4.2f, Screen.height / 2, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent ("Save Me", this.RedGemTex20p), this.yesno)) {
					this.PopupKilledSaveMe = false;
					this.SavedFromGhost = true;
					this.pausefunction = false;
					scoreCounter.SubtractScore ();
					this._unityAdsStart.SendMessage ("SaveMe20p_GA");
				}
				if (GUI.Button (new Rect (Screen.width / 2.6f + Screen.width / 30 + 2f, Screen.height / 5.4f, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent ("Restart", this.returnTex), this.yesno)) {
					// Reloads the current scene by the index captured in Start.
					StartCoroutine (this.LoadALevel (this.whatLevelIsLoadedint));
					this.PopupKilledSaveMe = false;
				}
				GUILayout.EndHorizontal ();
				GUILayout.EndArea ();
			}
		}
		// These popups are checked outside the level-only block, so they can appear in any scene.
		if (this.NeedGemsPopup) {
			GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "You need more gems!", this.asking);
			GUILayout.BeginHorizontal ();
			if (GUI.Button (new Rect (Screen.width / 8, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "OK", this.yesno)) {
				this.NeedGemsPopup = false;
			}
			GUI.DrawTexture (new Rect (Screen.width / 4.8f, Screen.height / 34, Screen.width / 13.34f, Screen.height / 7.5f), this.RedGemTex);
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
		}
		if (this.LackOfInternetPopup) {
			GUILayout.BeginArea (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "No Internet connection or ads\nto be displayed. Sorry", this.asking);
			GUILayout.BeginHorizontal ();
			if (GUI.Button (new Rect (Screen.width / 8, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "OK", this.yesno)) {
				this.LackOfInternetPopup = false;
			}
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
		}
		// Drawn last, so the loading overlay covers everything else once a load has started.
		if (this.async != null && !this.fullHD) {
			GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), this.loadingBackground);
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4, Screen.width / 2, Screen.height / 2), "LOADING...", this.loading);
		}
	}

	/// <summary>
	/// Closes both ghost popups, marks the player saved and unpauses. The pause latch in Update
	/// then restores timeScale 1.
	/// </summary>
	public virtual void UnityAdsNoSave ()
	{
		this.PopupKilledNoSave = false;
		this.PopupKilledSaveMe = false;
		this.SavedFromGhost = true;
		this.pausefunction = false;
	}

	/// <summary>
	/// Same as UnityAdsNoSave, except that it leaves PopupKilledNoSave unchanged.
	/// </summary>
	public virtual void UnityAdsSave ()
	{
		this.PopupKilledSaveMe = false;
		this.SavedFromGhost = true;
		this.pausefunction = false;
	}

	/// <summary>
	/// The operation is stored in the field before yielding, so OnGUI shows the loading overlay
	/// while the scene loads.
	/// </summary>
	public virtual IEnumerator LoadALevel (Int32 index)
	{
		async = Application.LoadLevelAsync (index);
        yield return async;
	}

	public virtual void SoundsMute ()
	{
		// Toggle latch. The unmute branch runs when sound is requested on but not yet applied on,
		// and deletes the "Mute" key. The mute branch is the reverse and writes the key. Each
		// branch flips stopMassMute, so neither repeats until isMuted changes again.
		if (!this.isMuted && !this.stopMassMute) {
			PlayerPrefs.DeleteKey ("Mute");
			this.soundStyleSwitch = this.soundStyle;
			this.stopMassMute = true;
			AudioListener.volume = 1f;
			this.muteForGA = false;
		} else {
			if (this.isMuted && this.stopMassMute) {
				PlayerPrefs.SetString ("Mute", "Muting");
				this.soundStyleSwitch = this.soundStyleMuted;
				this.stopMassMute = false;
				AudioListener.volume = 0f;
				this.muteForGA = true;
			}
		}
	}

	public virtual void MapFunction ()
	{
		// Opening swaps the third-person camera and left joystick for the 2D map camera, pointer
		// and radar. Closing reverses this, moves the map camera's parent back to the origin and,
		// if the map was opened, restores the touch camera's starting orthographic size.
		// MapFunctionStop makes each direction run once per toggle.
		if (this.isMapEnabled && !this.MapFunctionStop) {
			this.ThirdPCamera.SetActive (false);
			this.Map2DCamera.SetActive (true);
			this.Map2DPointer.SetActive (true);
			this.MapRadar.SetActive (true);
			this.enableOrtoStartValue = true;
			this.MapFunctionStop = true;
			this.LeftJoy.SetActive (false);
			this.mapButtonStyleSwitch = this.mapButton3DStyle;
		} else {
			if (!this.isMapEnabled && this.MapFunctionStop) {
				this.ThirdPCamera.SetActive (true);
				this.Map2DCamera.SetActive (false);
				this.Map2DPointer.SetActive (false);
				this.MapRadar.SetActive (false);
				this.LeftJoy.SetActive (true);
				this.MapFunctionStop = false;
				this.mapButtonStyleSwitch = this.mapButtonStyle;
				this.Map2DCamera.transform.parent.position = new Vector3 (0f, 0f, 0f);
				if (this.enableOrtoStartValue) {
					this.TouchCameraScript.camera.orthographicSize = this.TouchCameraScript.ortoStartValue;
				}
			}
		}
	}

	/// <summary>
	/// Returns from any submenu to the root menu. It clears every submenu flag and both OffScript
	/// guards so the next opening redoes its setup, and hides the cookie banner while
	/// "CookiesAccepted" is absent.
	/// </summary>
	public virtual void ExitWithButton ()
	{
		this.chooseLevelPlanes.SetActive (false);
		this.AchievementsPlanes.SetActive (false);
		this.MazeLogo.SetActive (true);
		this.menuobj.SetActive (true);
		this.chooseLevel = false;
		this.HighScoreMenu = false;
		this.CreditsMenu = false;
		this.RateMenu = false;
		this.SettingsMenu = false;
		this.AchievementsMenu = false;
		this.gemToOff.SetActive (false);
		this.whiteBackground.SetActive (false);
		this.CharMainCamera.SetActive (true);
		this.GemMainCamera.SetActive (true);
		this.menuStart = true;
		this.AchievementsCamera.camera.active = false;
		this.ThirdPCamera.SetActive (true);
		this.AchvMenuOffScript = false;
		this.ChooseLevelMenuOffScript = false;
		if (!PlayerPrefs.HasKey ("CookiesAccepted")) {
			this.cookiesConsentBannerGui.SetActive (false);
		}
	}

	/// <summary>
	/// Steps from achievements back to level select. Clearing ChooseLevelMenuOffScript makes the
	/// chooseLevel block rerun its setup on the next OnGUI call, which disables the two main
	/// cameras again right after they are enabled here.
	/// </summary>
	public virtual void ExitWithButtonForAchvm ()
	{
		this.AchievementsPlanes.SetActive (false);
		this.chooseLevelPlanes.SetActive (true);
		this.whiteBackground.SetActive (false);
		this.AchievementsMenu = false;
		this.chooseLevel = true;
		this.gemToOff.SetActive (true);
		this.CharMainCamera.SetActive (true);
		this.GemMainCamera.SetActive (true);
		this.AchvMenuOffScript = false;
		this.ChooseLevelMenuOffScript = false;
		if (!PlayerPrefs.HasKey ("CookiesAccepted")) {
			this.cookiesConsentBannerGui.SetActive (false);
		}
	}

	public virtual void testpopup ()
	{
		// Removes the "FirstTimeInfo" key, so whatever checks for it sees it as absent.
		PlayerPrefs.DeleteKey ("FirstTimeInfo");
	}

	public virtual void testpopup2 ()
	{
		// Opens the Save Me ghost popup directly.
		this.PopupKilledSaveMe = true;
	}

	public virtual void testpopup3 ()
	{
		// Loads scene index 1 through the same path, with the loading overlay.
		StartCoroutine (this.LoadALevel (1));
	}

	public virtual void ScreenSizeAdjust ()
	{
		// Picks button sizes and font sizes from the screen resolution. A screen matching no
		// branch keeps the field defaults and the inspector font sizes. Examples: 800x480 takes
		// the second branch; 1280x720 the third; 1920x1080 the fourth; 1024x768 only the last;
		// 2560x720 none.
		if (Screen.width <= 480 && Screen.height <= 320) {
			this.MuteWidth = 32;
			this.MuteHeight = 32;
			this.CreditsWidth = 16;
			this.CreditsHeight = 16;
			this.PlayPauseWidth = 32;
			this.PlayPauseHeight = 32;
			this.MapButtonWidth = 64;
			this.MapButtonHeight = 64;
			this.heightCredits = Screen.height * 4f;
			this.yesno.fontSize = 16;
			this.asking.fontSize = 13;
			this.yesnoMenu.fontSize = 30;
			this.askingPurple.fontSize = 22;
			this.askingPurpleGray.fontSize = 22;
			this.askingPurpleWhite.fontSize = 22;
			this.askingRate.fontSize = 13;
			this.procenty.fontSize = 27;
			this.loading.fontSize = 50;
			this.buttonStajl.fontSize = 30;
		} else {
			if (Screen.width < 1024 && Screen.width > 480 && Screen.height <= 600 && Screen.height > 320) {
				this.MuteWidth = 64;
				this.MuteHeight = 64;
				this.CreditsWidth = 32;
				this.CreditsHeight = 32;
				this.PlayPauseWidth = 64;
				this.PlayPauseHeight = 64;
				this.MapButtonWidth = 96;
				this.MapButtonHeight = 96;
				this.yesno.fontSize = 30;
				this.asking.fontSize = 20;
				this.yesnoMenu.fontSize = 50;
				this.askingPurple.fontSize = 36;
				this.askingPurpleGray.fontSize = 36;
				this.askingPurpleWhite.fontSize = 36;
				this.askingRate.fontSize = 20;
				this.procenty.fontSize = 45;
				this.loading.fontSize = 100;
				this.buttonStajl.fontSize = 50;
				this.heightCredits = Screen.height * 4f;
			} else {
				// 1280x720 falls here rather than in the next branch, which requires a height
				// above 720.
				if (Screen.width <= 1280 && Screen.width >= 1025 && Screen.height <= 800 && Screen.height >= 600) {
					this.MuteWidth = 96;
					this.MuteHeight = 96;
					this.CreditsWidth = 48;
					this.CreditsHeight = 48;
					this.PlayPauseWidth = 96;
					this.PlayPauseHeight = 96;
					this.MapButtonWidth = 128;
					this.MapButtonHeight = 128;
					this.yesno.fontSize = 35;
					this.asking.fontSize = 35;
					this.yesnoMenu.fontSize = 70;
					this.buttonStajl.fontSize = 70;
					this.askingPurple.fontSize = 50;
					this.askingPurpleGray.fontSize = 50;
					this.askingPurpleWhite.fontSize = 50;
					this.askingRate.fontSize = 35;
					this.procenty.fontSize = 60;
					this.loading.fontSize = 140;
					this.heightCredits = Screen.height * 3.8f;
					this.speed = 30f;
				} else {
					if (Screen.width > 1280 && Screen.height > 720) {
						this.MuteWidth = 128;
						this.MuteHeight = 128;
						this.CreditsWidth = 64;
						this.CreditsHeight = 64;
						this.PlayPauseWidth = 128;
						this.PlayPauseHeight = 128;
						this.MapButtonWidth = 256;
						this.MapButtonHeight = 256;
						this.yesno.fontSize = 53;
						this.asking.fontSize = 53;
						this.yesnoMenu.fontSize = 104;
						this.buttonStajl.fontSize = 104;
						this.procenty.fontSize = 95;
						this.loading.fontSize = 160;
						this.askingPurple.fontSize = 75;
						this.askingPurpleGray.fontSize = 75;
						this.askingPurpleWhite.fontSize = 75;
						this.askingRate.fontSize = 53;
						this.heightCredits = Screen.height * 4f;
						this.speed = 45f;
					} else {
						// Exactly 1024 wide is excluded from the second branch (below 1024) and
						// the third (1025 and above), so it is handled here.
						if (Screen.width == 1024 && Screen.height <= 768 && Screen.height >= 500) {
							this.MuteWidth = 64;
							this.MuteHeight = 64;
							this.CreditsWidth = 32;
							this.CreditsHeight = 32;
							this.PlayPauseWidth = 64;
							this.PlayPauseHeight = 64;
							this.MapButtonWidth = 128;
							this.MapButtonHeight = 128;
							this.yesno.fontSize = 25;
							this.asking.fontSize = 20;
							this.yesnoMenu.fontSize = 50;
							this.buttonStajl.fontSize = 50;
							this.askingPurple.fontSize = 36;
							this.askingPurpleGray.fontSize = 36;
							this.askingPurpleWhite.fontSize = 36;
							this.askingRate.fontSize = 20;
							this.procenty.fontSize = 40;
							this.loading.fontSize = 110;
							this.heightCredits = Screen.height * 3.5f;
						}
					}
				}
			}
		}
	}
}
