/*
 * Drives the touch menus. In scene 0, each frame casts a ray from the main camera for every touch
 * and acts on the name of the collider it hits: it presses and loads level buttons, shows promo
 * panels, picks shirts and characters, buys unlocks with the saved score, and toggles shield and
 * super speed. PlayerPrefs is the shared state: the presence of Unlocked_*, Instantiate_*,
 * Shield_* and SS_* keys records purchases and choices, and SaveTotalScore holds the score that
 * can be spent. ShowUnityAd starts a rewarded video whose static callback sets the static
 * adFinished flag, and Update consumes that flag on a later frame. Shirt_Checker reapplies the
 * saved shirt textures to both models.
 */
using UnityEngine;

using UnityEngine.Advertisements;

/// <summary>
/// The same component sits on several menu objects and branches on gameObject.name ("Achievements",
/// "LevelChooseTEST"), so one script acts differently depending on its host. Each reference that a
/// reachable branch dereferences must be assigned in the Inspector, or that branch throws when it
/// runs.
/// </summary>
public class menuTouches : MonoBehaviour
{
    public float speed = 5.5f;
    /// <summary>
    /// Filled in Start from Application.loadedLevel. Update tests it against 0 to choose between
    /// menu input handling and ad-result handling.
    /// </summary>
    public int LoadedLevelID;
    public int loadLevelID;
    public bool disableStartLevel;

    /// <summary>
    /// Plays the gem sound after each paid unlock and after a rewarded video reward.
    /// </summary>
    public musicSwitcher musicSwitcherScript;
    /// <summary>
    /// Supplies itsTap. Every selection below requires it; a stationary press only rescales a level
    /// button.
    /// </summary>
    public SwipeManager SwipeManagerScript;
    /// <summary>
    /// Menu GUI controller. It is used to start level loads, raise NeedGemsPopup and
    /// LackOfInternetPopup, and switch the level chooser through chooseLevel.
    /// </summary>
    public GUIscript2 guiscript;

    //achievments
    public int totalScoreAchievements;
    public int totalScoreAchievements10p;
    /// <summary>
    /// Prices in saved score for each unlock. They are compared with SaveTotalScore using &lt;, so
    /// a balance exactly equal to the price is enough to buy.
    /// </summary>
    public int scoreAfrican;
    public int scoreMazecraft;
    public int scoreDoogie;
    public int scoreGhost;
    public int scoreShield;
    public int scoreSuperSpeed;
    public int scoreBannerAds;
    /// <summary>
    /// Each unlock object is a buy button. Its play counterpart replaces it once the matching
    /// Unlocked_* key exists. Shield and super speed show On/Off objects instead of a play button.
    /// </summary>
    public GameObject unlockSoldier;
    public GameObject unlockAfrican;
    public GameObject unlockMazecraft;
    public GameObject unlockDoogie;
    public GameObject unlockGhost;
    public GameObject unlockShield;
    public GameObject unlockSuperSpeed;
    public GameObject unlockBannerAds;
    public GameObject playSoldier;
    public GameObject playAfrican;
    public GameObject playMazecraft;
    public GameObject playDoogie;
    public GameObject playGhost;
    /// <summary>
    /// The On or Off object that gets activated matches whichever of Shield_On/Shield_Off (or
    /// SS_On/SS_Off) is stored in PlayerPrefs.
    /// </summary>
    public GameObject OnShield;
    public GameObject OnSuperSpeed;
    public GameObject OffShield;
    public GameObject OffSuperSpeed;
    static public bool soldierUnlocked;
    /// <summary>
    /// Scale of a held level button, 8% smaller than defaultScale (0.92 against 1). It is applied
    /// while a touch rests still on the button and replaced by defaultScale on tap or after a drag.
    /// </summary>
    public Vector3 newScale = new Vector3(0.92f, 0.92f, 0.92f);
    public Vector3 defaultScale = Vector3.one;
    /// <summary>
    /// Visual objects rescaled for the level buttons. The hit is matched by the collider names "L1"
    /// to "L11", and the scale is changed through these references, so the collider and the scaled
    /// object can differ.
    /// </summary>
    public GameObject L1scale;
    public GameObject L2scale;
    public GameObject L3scale;
    public GameObject L4scale;
    public GameObject L5scale;
    public GameObject L6scale;
    public GameObject L7scale;
    public GameObject L8scale;
    public GameObject L9scale;
    public GameObject L10scale;
    public GameObject L11scale;
    public Texture L2Unlocked;
    public Texture L3Unlocked;
    public Texture L4Unlocked;
    public Texture L5Unlocked;
    public Texture L6Unlocked;
    public Texture L7Unlocked;
    public Texture L8Unlocked;
    /// <summary>
    /// Written at the very end of each scene-0 Update from touch 0 being in the Moved phase. Checks
    /// earlier in Update therefore see the value from the previous frame.
    /// </summary>
    public bool touchMove;
    public bool stopScaling;
    /// <summary>
    /// Static so the static HandleShowResult callback can set it; one flag is shared by every
    /// instance. In scene 0 only the "Achievements" instance consumes and clears it; in other
    /// scenes any instance does.
    /// </summary>
    static public bool adFinished;
    static public bool adFailed;
    public bool isInternetEstablished;
    /// <summary>
    /// Enabled as visual feedback whenever score changes hands: on an ad reward or a paid unlock.
    /// </summary>
    public GameObject PointsParticle;

    public GameObject slide_infographics;
    public int i;
    public float tpar;
    public bool firstTimeInfoAch;
    public bool setPrefsAch;

    void Awake()
    {
        // Only the instance on the "Achievements" object logs the shop screen, once when it wakes.
        // The GoogleAnalytics singleton is tested first so that a scene without it does not throw.
        if (gameObject.name == "Achievements")
        {
            if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shop");
        }
    }

		#region Shirts
		public Material[] materials;
    /// <summary>
    /// Texture sets per shirt. tulow textures go to the main material of the tulow renderers, and
    /// reka textures go to material slot 1 of the rekaL and rekaP renderers. Mexico is the only
    /// shirt with separate rekaL and rekaP textures.
    /// </summary>
    public Texture tulowTexture_brazil;
    public Texture rekaTexture_brazil;

    public Texture tulowTexture_turkey;
    public Texture rekaTexture_turkey;

    public Texture tulowTexture_mexico;
    public Texture rekaLTexture_mexico;
    public Texture rekaPTexture_mexico;

    public Texture tulowTexture_russia;
    public Texture rekaTexture_russia;

    public Texture tulowTexture_indonesia;
    public Texture tulowTexture;
    public Texture rekaTexture;
    
    /// <summary>
    /// Two copies of the model are kept in step: every texture assignment in this class writes the
    /// same texture to a maze_* part and its maze_menu_* twin.
    /// </summary>
    public GameObject maze_tulow;
    public GameObject maze_rekaP;
    public GameObject maze_rekaL;

    public GameObject maze_menu_tulow;
    public GameObject maze_menu_rekaP;
    public GameObject maze_menu_rekaL;

		/// <summary>
		/// Promo panels shown by taps on L9, L10 and L11 in place of LC_obj, the level chooser. The
		/// GP_* methods hide them again and bring LC_obj back.
		/// </summary>
		public GameObject GP_M1;
		public GameObject GP_M3;
		public GameObject GP_MazecrafterObj;
		public GameObject LC_obj;
		#endregion Shirts

		void Start()
    {
        LoadedLevelID = Application.loadedLevel;
        // Snapshot of the saved score taken once at Start. Purchases and ad rewards below write
        // PlayerPrefs directly and do not update this field.
        totalScoreAchievements =  PlayerPrefs.GetInt("SaveTotalScore");
    }

    // Update is called once per frame
    void Update()
    {
        // Scene 0 handles all menu touches. Other scenes only watch for a finished ad.
        if (LoadedLevelID == 0)
        {
            // Ad reward: a completed video left adFinished set, so 10 is added to SaveTotalScore
            // (for example, 35 becomes 45). Clearing the flag in the same block grants the reward
            // once per video.
            if (gameObject.name == "Achievements" && adFinished == true)
            {
                PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") + 10);
                PointsParticle.gameObject.SetActive(true);
                musicSwitcherScript.GemSound();
                adFinished = false;

                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - UnityAds_Finished");
            }

            RaycastHit clickRayCast = new RaycastHit();
            // Touches are read once per frame, so every loop iteration works on the same snapshot.
            Touch[] myRayTouches = Input.touches;
            Ray clickRay = new Ray();


            // stopScaling is cleared just before the test. The reset below therefore runs on each
            // frame that follows a dragging frame, and only on the "LevelChooseTEST" object,
            // undoing any press shrink left by a finger that started to swipe.
            stopScaling = false;
            if (touchMove && !stopScaling && gameObject.name == "LevelChooseTEST")
            {
                stopScaling = true;
                L1scale.transform.localScale = defaultScale;
                L2scale.transform.localScale = defaultScale;
                L3scale.transform.localScale = defaultScale;
                L4scale.transform.localScale = defaultScale;
                L5scale.transform.localScale = defaultScale;
                L6scale.transform.localScale = defaultScale;
                L7scale.transform.localScale = defaultScale;
                L8scale.transform.localScale = defaultScale;
                L9scale.transform.localScale = defaultScale;
                L10scale.transform.localScale = defaultScale;
                L11scale.transform.localScale = defaultScale;
            }

            // Each touch is handled on its own: one ray per touch, and only the nearest collider
            // hit decides what happens. Camera.main must exist in the scene, or this throws.
            for (int i = 0; i < myRayTouches.Length; i++)
            {
                // Touch positions are in screen pixels. The z of 0 does not matter, because
                // ScreenPointToRay uses only x and y.
                clickRay = Camera.main.ScreenPointToRay(new Vector3(myRayTouches[i].position.x, myRayTouches[i].position.y, 0));
                if (Physics.Raycast(clickRay, out clickRayCast, Mathf.Infinity))
                {
                    // Press feedback: a finger held still on L1 to L11 shrinks that button to
                    // newScale, but not right after a drag frame. The tap branches below restore
                    // defaultScale.
                    if (clickRayCast.collider.gameObject.name == "L1" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L1scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L2" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L2scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L3" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L3scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L4" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L4scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L5" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L5scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L6" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L6scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L7" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L7scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L8" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L8scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L9" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L9scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L10" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L10scale.transform.localScale = newScale;
                    if (clickRayCast.collider.gameObject.name == "L11" && myRayTouches[i].phase == TouchPhase.Stationary && !touchMove) L11scale.transform.localScale = newScale;


                    #region LOAD_LEVEL
                    if (clickRayCast.collider.gameObject.name == "L1" && SwipeManagerScript.itsTap)
                    {
                        // Levels 1 to 8 load through guiscript's LoadALevel coroutine, started on
                        // this component. As with any Unity coroutine, it stops if this object is
                        // disabled or destroyed before the load finishes.
                        StartCoroutine(guiscript.LoadALevel(1));
                        L1scale.transform.localScale = defaultScale;
                    }
                    if (clickRayCast.collider.gameObject.name == "L2" && SwipeManagerScript.itsTap)
                    {
                        L2scale.transform.localScale = defaultScale;
                        StartCoroutine(guiscript.LoadALevel(2));
                    }
                    if (clickRayCast.collider.gameObject.name == "L3" && SwipeManagerScript.itsTap)
                    {
                        L3scale.transform.localScale = defaultScale;
                        StartCoroutine(guiscript.LoadALevel(3));
                    }
                    if (clickRayCast.collider.gameObject.name == "L4" && SwipeManagerScript.itsTap)
                    {
                        L4scale.transform.localScale = defaultScale;
                        StartCoroutine(guiscript.LoadALevel(4));
                    }
                    if (clickRayCast.collider.gameObject.name == "L5" && SwipeManagerScript.itsTap)
                    {
                        L5scale.transform.localScale = defaultScale;
                        StartCoroutine(guiscript.LoadALevel(5));
                    }
                    if (clickRayCast.collider.gameObject.name == "L6" && SwipeManagerScript.itsTap)
                    {
                        L6scale.transform.localScale = defaultScale;
                        StartCoroutine(guiscript.LoadALevel(6));
                    }
                    if (clickRayCast.collider.gameObject.name == "L7" && SwipeManagerScript.itsTap)
                    {
                        L7scale.transform.localScale = defaultScale;
                        StartCoroutine(guiscript.LoadALevel(7));
                    }
                    if (clickRayCast.collider.gameObject.name == "L8" && SwipeManagerScript.itsTap)
                    {
                        L8scale.transform.localScale = defaultScale;
                        StartCoroutine(guiscript.LoadALevel(8));
                    }



                    // L9 to L11 do not load a level. They swap LC_obj for a promo panel and clear
                    // guiscript.chooseLevel; GP_Maze1, GP_Maze3, GP_Mazecrafter or GP_Button_No
                    // reverse this.
                    if (clickRayCast.collider.gameObject.name == "L9" && SwipeManagerScript.itsTap)
                    {
                        L9scale.transform.localScale = defaultScale;
                        GP_M1.SetActive(true);
                        LC_obj.SetActive(false);

                        guiscript.chooseLevel = false;
                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Maze1 Ad");
                    }
                    if (clickRayCast.collider.gameObject.name == "L10" && SwipeManagerScript.itsTap)
                    {
                        L10scale.transform.localScale = defaultScale;
                        GP_M3.SetActive(true);
                        LC_obj.SetActive(false);

                        guiscript.chooseLevel = false;
                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - MazeWar Ad");
                    }
                    if (clickRayCast.collider.gameObject.name == "L11" && SwipeManagerScript.itsTap)
                    {
                        L11scale.transform.localScale = defaultScale;
                        GP_MazecrafterObj.SetActive(true);
                        LC_obj.SetActive(false);

                        guiscript.chooseLevel = false;
                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - PixelLab Ad");
                    }			
                    #endregion

                    //		//		SHIRT CHANGER		//		//
                    #region SHIRT_CHANGER
                    if (clickRayCast.collider.gameObject.name == "A0Maze_play" && SwipeManagerScript.itsTap)
                    {
                        // Character choice keeps a single key of the character group (Maze,
                        // Soldier, African, Doogie, Devil, Mazecraft): the chosen one is set and
                        // the other five are deleted. This file tests only key presence, not the
                        // stored string. The menu then moves on to level selection.
                        PlayerPrefs.SetString("Instantiate_Maze", "InMa");
                        PlayerPrefs.DeleteKey("Instantiate_Soldier");
                        PlayerPrefs.DeleteKey("Instantiate_African");
                        PlayerPrefs.DeleteKey("Instantiate_Doogie");
                        PlayerPrefs.DeleteKey("Instantiate_Devil");
                        PlayerPrefs.DeleteKey("Instantiate_Mazecraft");

                        GoToChooseLevel();

                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Mazer_Play");
                    }


                    #region Skin_Brazil
                    if (clickRayCast.collider.gameObject.name == "A0Maze_Brazil" && SwipeManagerScript.itsTap)
                    {
                        // Shirt choice uses a separate group of six keys (Brazil, Turkey, Mexico,
                        // Russia, Normal, Indonesia), so choosing a shirt never clears the
                        // character choice. The other five keys are deleted, which keeps one shirt
                        // saved for Shirt_Checker, and the textures are applied at once to both
                        // models.
                        PlayerPrefs.SetString("Instantiate_Brazil", "InBraz");
                        PlayerPrefs.DeleteKey("Instantiate_Turkey");
                        PlayerPrefs.DeleteKey("Instantiate_Mexico");
                        PlayerPrefs.DeleteKey("Instantiate_Russia");
                        PlayerPrefs.DeleteKey("Instantiate_Normal");
                        PlayerPrefs.DeleteKey("Instantiate_Indonesia");

                        maze_tulow.renderer.material.mainTexture = tulowTexture_brazil;
                        // materials[1] is the second material slot, so the rekaL and rekaP
                        // renderers need at least two materials. Through
                        // renderer.material/materials Unity works on per-renderer material
                        // instances, so only these renderers change, not other objects that share
                        // the asset.
                        maze_rekaL.renderer.materials[1].mainTexture = rekaTexture_brazil;
                        maze_rekaP.renderer.materials[1].mainTexture = rekaTexture_brazil;

                        maze_menu_tulow.renderer.material.mainTexture = tulowTexture_brazil;
                        maze_menu_rekaL.renderer.materials[1].mainTexture = rekaTexture_brazil;
                        maze_menu_rekaP.renderer.materials[1].mainTexture = rekaTexture_brazil;

                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shirt Brazil");
                    }
                    #endregion 
                    #region Skin_Turkey
                    if (clickRayCast.collider.gameObject.name == "A0Maze_Turkey" && SwipeManagerScript.itsTap)
                    {
                        PlayerPrefs.SetString("Instantiate_Turkey", "InTurk");
                        PlayerPrefs.DeleteKey("Instantiate_Brazil");
                        PlayerPrefs.DeleteKey("Instantiate_Mexico");
                        PlayerPrefs.DeleteKey("Instantiate_Russia");
                        PlayerPrefs.DeleteKey("Instantiate_Normal");
                        PlayerPrefs.DeleteKey("Instantiate_Indonesia");

                        maze_tulow.renderer.material.mainTexture = tulowTexture_turkey;
                        maze_rekaL.renderer.materials[1].mainTexture = rekaTexture_turkey;
                        maze_rekaP.renderer.materials[1].mainTexture = rekaTexture_turkey;

                        maze_menu_tulow.renderer.material.mainTexture = tulowTexture_turkey;
                        maze_menu_rekaL.renderer.materials[1].mainTexture = rekaTexture_turkey;
                        maze_menu_rekaP.renderer.materials[1].mainTexture = rekaTexture_turkey;

                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shirt Turkey");
                    }
                    #endregion 
                    #region Skin_Mexico
                    if (clickRayCast.collider.gameObject.name == "A0Maze_Mexico" && SwipeManagerScript.itsTap)
                    {
                        PlayerPrefs.SetString("Instantiate_Mexico", "InMexi");
                        PlayerPrefs.DeleteKey("Instantiate_Brazil");
                        PlayerPrefs.DeleteKey("Instantiate_Turkey");
                        PlayerPrefs.DeleteKey("Instantiate_Russia");
                        PlayerPrefs.DeleteKey("Instantiate_Normal");
                        PlayerPrefs.DeleteKey("Instantiate_Indonesia");

                        maze_tulow.renderer.material.mainTexture = tulowTexture_mexico;
                        // Mexico alone gives rekaL and rekaP different textures. All other shirts
                        // use one reka texture for both.
                        maze_rekaL.renderer.materials[1].mainTexture = rekaLTexture_mexico;
                        maze_rekaP.renderer.materials[1].mainTexture = rekaPTexture_mexico;

                        maze_menu_tulow.renderer.material.mainTexture = tulowTexture_mexico;
                        maze_menu_rekaL.renderer.materials[1].mainTexture = rekaLTexture_mexico;
                        maze_menu_rekaP.renderer.materials[1].mainTexture = rekaPTexture_mexico;

                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shirt Mexico");
                    }
                    #endregion 
                    #region Skin_Russia
                    if (clickRayCast.collider.gameObject.name == "A0Maze_Russia" && SwipeManagerScript.itsTap)
                    {
                        PlayerPrefs.SetString("Instantiate_Russia", "InRuss");
                        PlayerPrefs.DeleteKey("Instantiate_Brazil");
                        PlayerPrefs.DeleteKey("Instantiate_Turkey");
                        PlayerPrefs.DeleteKey("Instantiate_Mexico");
                        PlayerPrefs.DeleteKey("Instantiate_Normal");
                        PlayerPrefs.DeleteKey("Instantiate_Indonesia");

                        maze_tulow.renderer.material.mainTexture = tulowTexture_russia;
                        maze_rekaL.renderer.materials[1].mainTexture = rekaTexture_russia;
                        maze_rekaP.renderer.materials[1].mainTexture = rekaTexture_russia;

                        maze_menu_tulow.renderer.material.mainTexture = tulowTexture_russia;
                        maze_menu_rekaL.renderer.materials[1].mainTexture = rekaTexture_russia;
                        maze_menu_rekaP.renderer.materials[1].mainTexture = rekaTexture_russia;

                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shirt Russia");

                    }
                    #endregion 
                    #region Skin_Indonesia 
                    if (clickRayCast.collider.gameObject.name == "A0Maze_Indonesia" && SwipeManagerScript.itsTap)
                    {
                        PlayerPrefs.SetString("Instantiate_Indonesia", "InIndo");
                        PlayerPrefs.DeleteKey("Instantiate_Brazil");
                        PlayerPrefs.DeleteKey("Instantiate_Turkey");
                        PlayerPrefs.DeleteKey("Instantiate_Mexico");
                        PlayerPrefs.DeleteKey("Instantiate_Normal");
                        PlayerPrefs.DeleteKey("Instantiate_Russia");  

                        // Indonesia changes only the tulow texture. The reka parts get the plain
                        // rekaTexture, the same as Normal.
                        maze_tulow.renderer.material.mainTexture = tulowTexture_indonesia;
                        maze_rekaL.renderer.materials[1].mainTexture = rekaTexture;
                        maze_rekaP.renderer.materials[1].mainTexture = rekaTexture;

                        maze_menu_tulow.renderer.material.mainTexture = tulowTexture_indonesia;
                        maze_menu_rekaL.renderer.materials[1].mainTexture = rekaTexture;
                        maze_menu_rekaP.renderer.materials[1].mainTexture = rekaTexture;

                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shirt Indonesia");
                    }
                    #endregion 
                    #region Skin_Normal
                    if (clickRayCast.collider.gameObject.name == "A0Maze_Normal" && SwipeManagerScript.itsTap)
                    {
                        PlayerPrefs.SetString("Instantiate_Normal", "InNorm");
                        PlayerPrefs.DeleteKey("Instantiate_Brazil");
                        PlayerPrefs.DeleteKey("Instantiate_Turkey");
                        PlayerPrefs.DeleteKey("Instantiate_Mexico");
                        PlayerPrefs.DeleteKey("Instantiate_Russia");
                        PlayerPrefs.DeleteKey("Instantiate_Indonesia");

                        maze_tulow.renderer.material.mainTexture = tulowTexture;
                        maze_rekaL.renderer.materials[1].mainTexture = rekaTexture;
                        maze_rekaP.renderer.materials[1].mainTexture = rekaTexture;

                        maze_menu_tulow.renderer.material.mainTexture = tulowTexture;
                        maze_menu_rekaL.renderer.materials[1].mainTexture = rekaTexture;
                        maze_menu_rekaP.renderer.materials[1].mainTexture = rekaTexture;

                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shirt Normal");
                    }
                    #endregion
                    #endregion
                    //		//		SHIRT CHANGER		//		//

                    #region Facebook_Unlocks_and_Play
                    //		//		UNLOCKS		//		//
                    #region UNLOCKED
                    if (!PlayerPrefs.HasKey("Unlocked_Soldier")) // SOLDIER				
                    {
                        // The soldier unlocks without spending score. A tap on A1Like writes the
                        // unlock and achievement keys, opens an external page with
                        // Application.OpenURL, and swaps the buy object for the play object in the
                        // same frame.
                        if (clickRayCast.collider.gameObject.name == "A1Like" && SwipeManagerScript.itsTap)
                        {
                            PlayerPrefs.SetString("Unlocked_Soldier", "UnSo");
                            // Achievements_* keys are written alongside each Unlocked_* key at
                            // purchase time, except for banner-ad removal, which writes no
                            // achievement key.
                            PlayerPrefs.SetString("Achievements_Soldier", "acSo");

                            Application.OpenURL("fb://page/100000000000000");

                            unlockSoldier.SetActive(false);
                            playSoldier.SetActive(true);

                            if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Soldier");
                        }
                    }
                    else if (PlayerPrefs.HasKey("Unlocked_Soldier"))
                    {
                        // Once an item is unlocked, this kind of branch re-activates the play
                        // object. It sits inside the raycast block, so the swap happens only on
                        // frames where some touch hits a collider, not on frames without touches.
                        unlockSoldier.SetActive(false);
                        playSoldier.SetActive(true);

                        if (clickRayCast.collider.gameObject.name == "A11Soldier_play" && SwipeManagerScript.itsTap)
                        {
                            PlayerPrefs.SetString("Instantiate_Soldier", "InSo");
                            PlayerPrefs.DeleteKey("Instantiate_Maze");
                            PlayerPrefs.DeleteKey("Instantiate_African");
                            PlayerPrefs.DeleteKey("Instantiate_Doogie");
                            PlayerPrefs.DeleteKey("Instantiate_Devil");
                            PlayerPrefs.DeleteKey("Instantiate_Mazecraft");

                            GoToChooseLevel();

                            if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Soldier_Play");
                        }
                    }

                    if (!PlayerPrefs.HasKey("Unlocked_African")) // AFRICAN
                    {
                        if (clickRayCast.collider.gameObject.name == "A2African_unlock" && SwipeManagerScript.itsTap)
                        {                        
                            // Purchase: if SaveTotalScore is below the price, only the need-gems
                            // popup is raised and nothing is saved. Otherwise the price is
                            // subtracted (150 with a price of 100 leaves 50; 100 leaves 0).
                            // Because this branch runs only while Unlocked_African is absent, a
                            // second tap cannot charge twice.
                            if (PlayerPrefs.GetInt("SaveTotalScore") < scoreAfrican) guiscript.NeedGemsPopup = true;
                            else
                            {
                                PointsParticle.gameObject.SetActive(true);

                                PlayerPrefs.SetString("Unlocked_African", "UnAf");
                                PlayerPrefs.SetString("Achievements_African", "acAf");

                                PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") - scoreAfrican);

                                unlockAfrican.SetActive(false);
                                playAfrican.SetActive(true);

                                // The sound and particle play only on a successful purchase, not
                                // when the popup is raised.
                                musicSwitcherScript.GemSound();

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - African");
                            }
                        }
                    }
                    else if (PlayerPrefs.HasKey("Unlocked_African"))
                    {
                        unlockAfrican.SetActive(false);
                        playAfrican.SetActive(true);

                        if (clickRayCast.collider.gameObject.name == "A2African_play" && SwipeManagerScript.itsTap)
                        {
                            PlayerPrefs.SetString("Instantiate_African", "InAf");
                            PlayerPrefs.DeleteKey("Instantiate_Soldier");
                            PlayerPrefs.DeleteKey("Instantiate_Maze");
                            PlayerPrefs.DeleteKey("Instantiate_Doogie");
                            PlayerPrefs.DeleteKey("Instantiate_Devil");
                            PlayerPrefs.DeleteKey("Instantiate_Mazecraft");
                            
                            GoToChooseLevel();

                            if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - African_Play");
                        }
                    }

                    if (!PlayerPrefs.HasKey("Unlocked_Mazecraft")) // MAZECRAFT
                    {
                        if (clickRayCast.collider.gameObject.name == "A33Mazecraft_unlock" && SwipeManagerScript.itsTap)
                        {
                            if (PlayerPrefs.GetInt("SaveTotalScore") < scoreMazecraft) guiscript.NeedGemsPopup = true;
                            else
                            {
                                PointsParticle.gameObject.SetActive(true);

                                // For these items the score is deducted before the unlock keys are
                                // written, whereas the African branch writes keys first. Both
                                // orders end in the same saved state within this frame.
                                PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") - scoreMazecraft);

                                PlayerPrefs.SetString("Unlocked_Mazecraft", "UnMa");
                                PlayerPrefs.SetString("Achievements_Mazecraft", "acMa");

                                unlockMazecraft.SetActive(false);
                                playMazecraft.SetActive(true);

                                musicSwitcherScript.GemSound();

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Mazecraft");
                            }
                        }
                    }
                    else if (PlayerPrefs.HasKey("Unlocked_Mazecraft"))
                    {
                        unlockMazecraft.SetActive(false);
                        playMazecraft.SetActive(true);

                        if (clickRayCast.collider.gameObject.name == "A33Mazecraft_play" && SwipeManagerScript.itsTap)
                        {
                            PlayerPrefs.SetString("Instantiate_Mazecraft", "InMc");
                            PlayerPrefs.DeleteKey("Instantiate_Soldier");
                            PlayerPrefs.DeleteKey("Instantiate_Maze");
                            PlayerPrefs.DeleteKey("Instantiate_African");
                            PlayerPrefs.DeleteKey("Instantiate_Devil");
                            PlayerPrefs.DeleteKey("Instantiate_Doogie");
                            
                            GoToChooseLevel();

                            if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Mazecraft_Play");
                        }
                    }

                    if (!PlayerPrefs.HasKey("Unlocked_Doogie")) // DOOGIE
                    {
                        if (clickRayCast.collider.gameObject.name == "A44Doogie_unlock" && SwipeManagerScript.itsTap)
                        {                           
                            if (PlayerPrefs.GetInt("SaveTotalScore") < scoreDoogie) guiscript.NeedGemsPopup = true;
                            else
                            {
                                PointsParticle.gameObject.SetActive(true);

                                PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") - scoreDoogie);

                                PlayerPrefs.SetString("Unlocked_Doogie", "UnDo");
                                PlayerPrefs.SetString("Achievements_Doogie", "acDo");

                                unlockDoogie.SetActive(false);
                                playDoogie.SetActive(true);

                                musicSwitcherScript.GemSound();

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Doogie");
                            }
                        }
                    }
                    else if (PlayerPrefs.HasKey("Unlocked_Doogie"))
                    {
                        unlockDoogie.SetActive(false);
                        playDoogie.SetActive(true);

                        if (clickRayCast.collider.gameObject.name == "A44Doogie_play" && SwipeManagerScript.itsTap)
                        {
                            PlayerPrefs.SetString("Instantiate_Doogie", "InDo");
                            PlayerPrefs.DeleteKey("Instantiate_Soldier");
                            PlayerPrefs.DeleteKey("Instantiate_Maze");
                            PlayerPrefs.DeleteKey("Instantiate_African");
                            PlayerPrefs.DeleteKey("Instantiate_Devil");
                            PlayerPrefs.DeleteKey("Instantiate_Mazecraft");
                            
                            GoToChooseLevel();

                            if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Doogie_Play");
                        }
                    }

                    if (!PlayerPrefs.HasKey("Unlocked_Ghost")) // DEVIL
                    {
                        if (clickRayCast.collider.gameObject.name == "A55Ghost_unlock" && SwipeManagerScript.itsTap)
                        {
                            // Same purchase rule as the other paid items. Note that the key is
                            // named Ghost while the logged screen and the play key use Devil.
                            if (PlayerPrefs.GetInt("SaveTotalScore") < scoreGhost) guiscript.NeedGemsPopup = true;
                            else
                            {
                                PointsParticle.gameObject.SetActive(true);

                                PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") - scoreGhost);

                                PlayerPrefs.SetString("Unlocked_Ghost", "UnGh");
                                PlayerPrefs.SetString("Achievements_Ghost", "acGh");

                                unlockGhost.SetActive(false);
                                playGhost.SetActive(true);

                                musicSwitcherScript.GemSound();

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Devil");
                            }
                        }
                    }
                    else if (PlayerPrefs.HasKey("Unlocked_Ghost"))
                    {
                        unlockGhost.SetActive(false);
                        playGhost.SetActive(true);

                        if (clickRayCast.collider.gameObject.name == "A55Ghost_play" && SwipeManagerScript.itsTap)
                        {
                            // The ghost's play tap writes Instantiate_Devil. That is the key the
                            // other character branches delete, so ghost stays part of the
                            // single-choice character group.
                            PlayerPrefs.SetString("Instantiate_Devil", "InDe");
                            PlayerPrefs.DeleteKey("Instantiate_Soldier");
                            PlayerPrefs.DeleteKey("Instantiate_Maze");
                            PlayerPrefs.DeleteKey("Instantiate_African");
                            PlayerPrefs.DeleteKey("Instantiate_Doogie");
                            PlayerPrefs.DeleteKey("Instantiate_Mazecraft");

                            GoToChooseLevel();

                            if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Devil_Play");
                        }
                    }

                    if (clickRayCast.collider.gameObject.name == "A6_watch" && SwipeManagerScript.itsTap)
                    {
                        // The reward is not granted here. HandleShowResult sets adFinished when
                        // the video finishes, and a later Update adds the points.
                        ShowUnityAd();

                        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - UnityAds");
                    }

                    if (!PlayerPrefs.HasKey("Unlocked_Shield")) // SHIELD
                    {
                        if (clickRayCast.collider.gameObject.name == "A77Shield_unlock" && SwipeManagerScript.itsTap)
                        {
                            if (PlayerPrefs.GetInt("SaveTotalScore") < scoreShield) guiscript.NeedGemsPopup = true;
                            else
                            {
                                PointsParticle.gameObject.SetActive(true);

                                PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") - scoreShield);

                                PlayerPrefs.SetString("Unlocked_Shield", "UnSh");
                                PlayerPrefs.SetString("Achievements_Shield", "acSh");

                                // Buying the shield also writes Shield_Off, so it starts disabled.
                                // From then on the toggles below delete one of
                                // Shield_Off/Shield_On and set the other, so exactly one of them
                                // is stored.
                                PlayerPrefs.SetString("Shield_Off", "ShOf");

                                unlockShield.SetActive(false);
                                OffShield.SetActive(true);

                                musicSwitcherScript.GemSound();

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shield");
                            }
                        }
                    }
                    else if (PlayerPrefs.HasKey("Unlocked_Shield"))
                    {
                        // Shield_Off is tested first, and the else-if means a given touch can flip
                        // the state at most once. The On-to-Off toggle logs no analytics event.
                        if (PlayerPrefs.HasKey("Shield_Off"))
                        {
                            unlockShield.SetActive(false);
                            OffShield.SetActive(true);

                            if (clickRayCast.collider.gameObject.name == "A77Shield_OFF" && SwipeManagerScript.itsTap)
                            {
                                PlayerPrefs.DeleteKey("Shield_Off");

                                PlayerPrefs.SetString("Shield_On", "ShOn");

                                OffShield.SetActive(false);
                                OnShield.SetActive(true);

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Shield_On");
                            }
                        }
                        else if (PlayerPrefs.HasKey("Shield_On"))
                        {
                            unlockShield.SetActive(false);
                            OnShield.SetActive(true);

                            if (clickRayCast.collider.gameObject.name == "A77Shield_ON" && SwipeManagerScript.itsTap)
                            {
                                PlayerPrefs.DeleteKey("Shield_On");

                                PlayerPrefs.SetString("Shield_Off", "ShOf");

                                OffShield.SetActive(true);
                                OnShield.SetActive(false);
                            }
                        }
                    }

                    if (!PlayerPrefs.HasKey("Unlocked_SS")) // SUPER SPEED
                    {
                        if (clickRayCast.collider.gameObject.name == "A88SS_unlock" && SwipeManagerScript.itsTap)
                        {
                            if (PlayerPrefs.GetInt("SaveTotalScore") < scoreSuperSpeed) guiscript.NeedGemsPopup = true;
                            else
                            {
                                PointsParticle.gameObject.SetActive(true);

                                PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") - scoreSuperSpeed);

                                PlayerPrefs.SetString("Unlocked_SS", "UnSu");  
                                PlayerPrefs.SetString("Achievements_SS", "acSu");

                                // Super speed follows the shield pattern with SS_Off/SS_On: it
                                // starts off after purchase, and each toggle swaps which single
                                // key is stored.
                                PlayerPrefs.SetString("SS_Off", "SSOf"); 

                                unlockSuperSpeed.SetActive(false);
                                OffSuperSpeed.SetActive(true);	

                                musicSwitcherScript.GemSound();

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - SS");
                            }
                        }
                    }
                    else if (PlayerPrefs.HasKey("Unlocked_SS"))
                    {
                        if (PlayerPrefs.HasKey("SS_Off"))
                        {
                            unlockSuperSpeed.SetActive(false);
                            OffSuperSpeed.SetActive(true);	

                            if (clickRayCast.collider.gameObject.name == "A88SS_OFF" && SwipeManagerScript.itsTap)
                            {
                                PlayerPrefs.DeleteKey("SS_Off");
                                
                                PlayerPrefs.SetString("SS_On", "SSOn"); 

                                OffSuperSpeed.SetActive(false);
                                OnSuperSpeed.SetActive(true);

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - SS_On");
                            }
                        }
                        else if (PlayerPrefs.HasKey("SS_On"))
                        {
                            unlockSuperSpeed.SetActive(false);
                            OnSuperSpeed.SetActive(true);

                            if (clickRayCast.collider.gameObject.name == "A88SS_ON" && SwipeManagerScript.itsTap)
                            {
                                PlayerPrefs.DeleteKey("SS_On");
                                
                                PlayerPrefs.SetString("SS_Off", "SSOf"); 

                                OffSuperSpeed.SetActive(true);
                                OnSuperSpeed.SetActive(false);
                            }
                        }
                    }

                    if (!PlayerPrefs.HasKey("Unlocked_BannerAds")) // BANNER ADS 
                    {
                        // Banner-ad removal stores only Unlocked_BannerAds. There is no
                        // achievement key and no play object; the buy object is simply hidden once
                        // the key exists.
                        if (clickRayCast.collider.gameObject.name == "A9_unlock" && SwipeManagerScript.itsTap)
                        {                        
                            if (PlayerPrefs.GetInt("SaveTotalScore") < scoreBannerAds) guiscript.NeedGemsPopup = true;
                            else
                            {
                                PointsParticle.gameObject.SetActive(true);

                                PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") - scoreBannerAds);
                                PlayerPrefs.SetString("Unlocked_BannerAds", "UnBa");                            
                                unlockBannerAds.SetActive(false);

                                musicSwitcherScript.GemSound();

                                if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Banner Ads Removed");
                            }
                        }
                    }
                    else if (PlayerPrefs.HasKey("Unlocked_BannerAds"))
                    {
                        unlockBannerAds.SetActive(false);
                    }

                    //		//		UNLOCKS		//		//                 
                    #endregion
                    #endregion

                } //		END OF if (Physics.Raycast (ray, out hitInfo, Mathf.Infinity))
            }     // END OF FOR LOOP

            // Only touch 0 decides touchMove. Any other finger dragging does not count, and a
            // frame with no touches clears it.
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) touchMove = true;
            else touchMove = false;
        } //		END OF if (Application.loadedLevel == 0)
        else // if not main menu - Check for "wait for ad"
        {
            // Outside scene 0, a completed ad is reported to GUIscript2.Instance. One of two
            // events is logged depending on its popup flags. SendMessage then calls UnityAdsNoSave
            // on that object by name; by default Unity logs an error if no component there has
            // that method.
            if (adFinished)
            {
                adFinished = false;

                if (GUIscript2.Instance.PopupKilledNoSave && GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Watched VideoAd");
                if (GUIscript2.Instance.PopupKilledSaveMe && GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Maze2 - Watched VideoAd 20p");

                GUIscript2.Instance.SendMessage("UnityAdsNoSave");
            }
        }

    } //		END OF VOID UPDATE




    #region Choose_Level_Setup
    /// <summary>
    /// Sets guiscript.chooseLevel and then calls ExitWithButtonForAchvm. Every character play tap
    /// ends here after saving its Instantiate_ key.
    /// </summary>
    public virtual void GoToChooseLevel ()
    {
        guiscript.chooseLevel = true;
        guiscript.ExitWithButtonForAchvm ();
    }

    public virtual void ShowUnityAd()
    {
        ShowOptions opt = new ShowOptions ();
        // The callback is static, so the result reaches Update only through the static adFinished
        // flag, never through this instance.
        opt.resultCallback = HandleShowResult;

        // If the ad system is not initialized, the no-internet popup is raised. If it is
        // initialized but the rewardedVideoZone placement is not ready, nothing is shown and no
        // popup appears.
        if (Advertisement.isInitialized)
        {
            if (Advertisement.isReady ("rewardedVideoZone")) Advertisement.Show ("rewardedVideoZone", opt);
        }
        else guiscript.LackOfInternetPopup = true;
    }

    /// <summary>
    /// Called by the ad system when the video closes. Only Finished sets the reward flag; Skipped
    /// gives nothing, and Failed only logs an event. Results not listed in the switch are ignored.
    /// </summary>
    static public void HandleShowResult (ShowResult result)
    {
        switch (result)
        {
        case ShowResult.Finished:
            adFinished = true;
            break;

        case ShowResult.Skipped:
            break;
        case ShowResult.Failed:
            if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen ("Maze2 - UnityAds_Failed");
            break;
        }
    }

    /// <summary>
    /// Logs one analytics screen event. It changes no state and does nothing when the
    /// GoogleAnalytics singleton is absent.
    /// </summary>
    public virtual void SaveMe20p_GA()
    {
        if ( GoogleAnalytics.instance ) GoogleAnalytics.instance.LogScreen("Maze2 - SaveMe 20p");
    }
    #endregion Choose_Level_Setup


    /// <summary>
    /// Opens a store page via a market URL, then hides the L9 panel, restores LC_obj and sets
    /// chooseLevel, undoing the L9 tap. The next two methods do the same for the L10 and L11
    /// panels.
    /// </summary>
    public virtual void GP_Maze1()
			{Application.OpenURL("market://details?id=com.lorrorix.Maze");		GP_M1.SetActive(false);				LC_obj.SetActive(true);		guiscript.chooseLevel = true;}
		public virtual void GP_Maze3()
			{Application.OpenURL("market://details?id=com.lorrorix.Maze3");		GP_M3.SetActive(false);				LC_obj.SetActive(true);		guiscript.chooseLevel = true;}
		public virtual void GP_Mazecrafter()
			{Application.OpenURL("market://details?id=com.lorrorix.Mazecrafter");		GP_MazecrafterObj.SetActive(false);	LC_obj.SetActive(true);		guiscript.chooseLevel = true;}
 
		/// <summary>
		/// Declines any open promo. It hides all three panels, whichever one was shown, and returns
		/// to the level chooser.
		/// </summary>
		public virtual void GP_Button_No ()
			{GP_M1.SetActive(false);	GP_M3.SetActive(false);	GP_MazecrafterObj.SetActive(false);		LC_obj.SetActive(true);		guiscript.chooseLevel = true;}




	#region ShirtChanger
	/// <summary>
	/// Restores the saved shirt by testing the shirt keys in a fixed order: Brazil, Turkey, Mexico,
	/// Russia, Indonesia, Normal. The first key present wins, so if several were stored Brazil
	/// would take priority. With no key saved, the default branch applies the plain textures,
	/// identical to Normal.
	/// </summary>
	public virtual void Shirt_Checker ()
	{
		#region BRAZIL 
		if (PlayerPrefs.HasKey("Instantiate_Brazil"))
		{
			maze_tulow.renderer.material.mainTexture = tulowTexture_brazil;
			maze_rekaL.renderer.materials [1].mainTexture = rekaTexture_brazil;
			maze_rekaP.renderer.materials [1].mainTexture = rekaTexture_brazil;

			maze_menu_tulow.renderer.material.mainTexture = tulowTexture_brazil;
			maze_menu_rekaL.renderer.materials [1].mainTexture = rekaTexture_brazil;
			maze_menu_rekaP.renderer.materials [1].mainTexture = rekaTexture_brazil;
		}
		#endregion
		#region TURKEY
		else if (PlayerPrefs.HasKey ("Instantiate_Turkey")) 
		{
			maze_tulow.renderer.material.mainTexture = tulowTexture_turkey;
			maze_rekaL.renderer.materials [1].mainTexture = rekaTexture_turkey;
			maze_rekaP.renderer.materials [1].mainTexture = rekaTexture_turkey;

			maze_menu_tulow.renderer.material.mainTexture = tulowTexture_turkey;
			maze_menu_rekaL.renderer.materials [1].mainTexture = rekaTexture_turkey;
			maze_menu_rekaP.renderer.materials [1].mainTexture = rekaTexture_turkey;
		}
		#endregion
		#region MEXICO
		else if (PlayerPrefs.HasKey ("Instantiate_Mexico")) 
		{
			maze_tulow.renderer.material.mainTexture = tulowTexture_mexico;
			maze_rekaL.renderer.materials [1].mainTexture = rekaLTexture_mexico;
			maze_rekaP.renderer.materials [1].mainTexture = rekaPTexture_mexico;

			maze_menu_tulow.renderer.material.mainTexture = tulowTexture_mexico;
			maze_menu_rekaL.renderer.materials [1].mainTexture = rekaLTexture_mexico;
			maze_menu_rekaP.renderer.materials [1].mainTexture = rekaPTexture_mexico;
		}
		#endregion
		#region RUSSIA
		else if (PlayerPrefs.HasKey ("Instantiate_Russia")) 
		{
			maze_tulow.renderer.material.mainTexture = tulowTexture_russia;
			maze_rekaL.renderer.materials [1].mainTexture = rekaTexture_russia;
			maze_rekaP.renderer.materials [1].mainTexture = rekaTexture_russia;

			maze_menu_tulow.renderer.material.mainTexture = tulowTexture_russia;
			maze_menu_rekaL.renderer.materials [1].mainTexture = rekaTexture_russia;
			maze_menu_rekaP.renderer.materials [1].mainTexture = rekaTexture_russia;
		}
		#endregion
		#region INDONESIA 
		else if (PlayerPrefs.HasKey ("Instantiate_Indonesia")) 
		{
			maze_tulow.renderer.material.mainTexture = tulowTexture_indonesia;
			maze_rekaL.renderer.materials [1].mainTexture = rekaTexture;
			maze_rekaP.renderer.materials [1].mainTexture = rekaTexture;

			maze_menu_tulow.renderer.material.mainTexture = tulowTexture_indonesia;
			maze_menu_rekaL.renderer.materials [1].mainTexture = rekaTexture;
			maze_menu_rekaP.renderer.materials [1].mainTexture = rekaTexture;
		}
		#endregion
		#region NORMAL
		else if (PlayerPrefs.HasKey ("Instantiate_Normal")) 
		{
			maze_tulow.renderer.material.mainTexture = tulowTexture;
			maze_rekaL.renderer.materials [1].mainTexture = rekaTexture;
			maze_rekaP.renderer.materials [1].mainTexture = rekaTexture;

			maze_menu_tulow.renderer.material.mainTexture = tulowTexture;
			maze_menu_rekaL.renderer.materials [1].mainTexture = rekaTexture;
			maze_menu_rekaP.renderer.materials [1].mainTexture = rekaTexture;
		}
		#endregion
		#region DEFAULT
		else 							
		{
			// Reached on a fresh install or after the shirt keys are cleared. It uses the same
			// textures as the Normal shirt.
			maze_tulow.renderer.material.mainTexture = tulowTexture;
			maze_rekaL.renderer.materials [1].mainTexture = rekaTexture;
			maze_rekaP.renderer.materials [1].mainTexture = rekaTexture;

			maze_menu_tulow.renderer.material.mainTexture = tulowTexture;
			maze_menu_rekaL.renderer.materials [1].mainTexture = rekaTexture;
			maze_menu_rekaP.renderer.materials [1].mainTexture = rekaTexture;
		}
		#endregion
	}
	#endregion

}
