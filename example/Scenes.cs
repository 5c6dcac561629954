/*
 * Builds the objects of each scene that the Engine loads: one builder for the menu at index 0, and
 * one shared builder for indices 1 to 8. Small helpers stack on each other. Obj creates an object
 * and records it in made by name, and Add attaches a component and fills its empty asset fields
 * with named placeholders. Seen adds a renderer, Button adds a collider on the tap layer, Trigger
 * adds a trigger box and Cam adds a camera. Services clears made at the start of each build, so
 * name lookups reach only the scene being built. The Engine holds back Awake while a build runs
 * and wakes the root objects afterwards, so every field set here is in place before any Awake.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The scenes the engine would load: 0 "menu" and 1..8 "level0".."level7" (one layout; the
/// scripts tell the levels apart by index). Every script stands where its code expects it, with
/// the references it reads wired and the values a scene sets. Textures, clips and materials are
/// blank placeholders named after the field they fill.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// MainMenuTouch and NotMenuTouch get the mask 1 &lt;&lt; 8 = 256, so their rays hit only the
    /// objects that Button puts on this layer.
    /// </summary>
    const int UiLayer = 8; // tappable 3D buttons

    public static void Register()
    {
        Engine.Register(0, "menu", Menu);
        // The name uses i - 1: scene 1 is "level0" and scene 8 is "level7".
        for (int i = 1; i <= 8; i++) Engine.Register(i, "level" + (i - 1), Level);
    }

    // What the scene being built holds, by name.
    static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
    {
        // A second object with the same name replaces the first in made, so later lookups get the
        // newest one.
        var o = made[name] = new GameObject(name);
        // The parent is set before localPosition, so x, y and z are offsets from the parent.
        if (parent != null) o.transform.parent = parent.transform;
        o.transform.localPosition = new Vector3(x, y, z);
        o.SetActive(active);
        return o;
    }

    static T Add<T>(GameObject o) where T : Component
    {
        T c = o.AddComponent<T>();
        // Only null public instance fields are filled, and only those that hold a Texture or a
        // subclass of it, an AudioClip, an AnimationClip or a Material; fields that are already
        // wired keep their value.
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.GetValue(c) == null && (typeof(Texture).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(AnimationClip) || f.FieldType == typeof(Material)))
            {
                var placeholder = (Object)Activator.CreateInstance(f.FieldType);
                // The placeholder takes the field's name, so musicSwitcher.gemSound becomes a clip
                // named "gemSound" and Look lists textures by field name.
                placeholder.name = f.Name;
                f.SetValue(c, placeholder);
            }
        return c;
    }

    static GameObject Seen(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true, int materials = 1)
    {
        GameObject o = Obj(name, parent, x, y, z, active);
        // The array has as many slots as the materials argument; Shirt asks for 2 on two of its
        // three parts.
        Add<Renderer>(o).materials = new Material[materials];
        // Each slot starts null, so each gets a fresh Material.
        for (int i = 0; i < materials; i++) o.renderer.materials[i] = new Material();
        return o;
    }

    static GameObject Button(string name, GameObject parent, float x, float y, bool active = true, float z = 0)
    {
        GameObject o = Seen(name, parent, x, y, z, active);
        o.layer = UiLayer;
        // The collider is what a tap's ray hits.
        Add<Collider>(o);
        return o;
    }

    static GameObject Trigger(string name, float x, float z, bool seen = false)
    {
        GameObject o = seen ? Seen(name, null, x, 1, z) : Obj(name, null, x, 1, z);
        Collider box = Add<Collider>(o);
        box.isTrigger = true;
        // A 2 by 4 by 2 box centred at height 1; Host's enter command moves the player to this
        // centre.
        box.size = new Vector3(2, 4, 2);
        return o;
    }

    static GameObject Cam(string name, GameObject parent, float x, float y, float z, float size, bool main, bool active = true)
    {
        GameObject o = Obj(name, parent, x, y, z, active);
        Add<Camera>(o).orthographicSize = size;
        // Only cameras tagged here can be what Camera.main returns, which Host's tap uses to find
        // screen points.
        if (main) o.tag = "MainCamera";
        return o;
    }

    // The services every scene holds: swipes first, so that the others read this frame's swipe.
    static (SwipeManager, musicSwitcher) Services()
    {
        // Cleared here because each builder calls Services first.
        made.Clear();
        GameObject o = Obj("services");
        SwipeManager swipe = Add<SwipeManager>(o);
        Add<AudioSource>(o);
        musicSwitcher music = Add<musicSwitcher>(o);
        Add<GoogleAnalytics>(o);
        GameObject intro = Obj("introtexture");
        Add<GUITexture>(intro);
        Add<introtexture>(intro);
        return (swipe, music);
    }

    /// <summary>
    /// Three renderers under body; the last two get two materials each.
    /// </summary>
    static (GameObject tulow, GameObject rekaP, GameObject rekaL) Shirt(string prefix, GameObject body) =>
        (Seen(prefix + "tulow", body), Seen(prefix + "rekaP", body, materials: 2), Seen(prefix + "rekaL", body, materials: 2));

    static void Menu()
    {
        var (swipe, music) = Services();
        GameObject third = Cam("ThirdPCamera", null, 0, 0, -10, 5, true);
        // Tagged main but inactive, and at x = 100, where the level choice and the shop are built.
        GameObject shopCamera = Cam("AchievementsCamera", null, 100, 0, -10, 5, true, false);
        GameObject charCamera = Cam("CharMainCamera", null, 0, 0, -10, 5, false);
        GameObject gemCamera = Cam("GemMainCamera", null, 0, 0, -10, 5, false);

        GUIscript2 gui = Add<GUIscript2>(Obj("GUI"));
        EndTimer2 endTimer = Add<EndTimer2>(Obj("EndTimer2"));
        endTimer.script = gui;

        GameObject menuObj = Obj("menu_obj");
        MainMenuTouch mainTouch = Add<MainMenuTouch>(menuObj);
        mainTouch.SwipeManagerScript = swipe;
        mainTouch.guiscript = gui;
        // Taps from the main menu reach only the objects on the tap layer.
        mainTouch.myLayerMask = 1 << UiLayer;
        string[] items = { "menu_play", "menu_shop", "menu_gp", "menu_rate", "menu_settings" };
        // Five buttons along y = -2, at x = -6, -3, 0, 3 and 6.
        for (int i = 0; i < items.Length; i++) Button(items[i], menuObj, -6 + 3 * i, -2);

        GameObject hero = Obj("maze_menu", null, 5, 1, 0);
        Add<Animation>(hero);
        Add<animations>(hero);
        var menuShirt = Shirt("maze_menu_", hero);

        // Level choice: the buttons L1..L11 (each under its L*scale), stars, best time labels.
        GameObject choose = Obj("chooseLevelPlanes", null, 100, 0, 0, false);
        GameObject levels = Obj("LC_obj", choose);
        menuTouches chooser = Add<menuTouches>(Obj("LevelChooseTEST", choose));
        for (int i = 1; i <= 11; i++)
        {
            // Five to a row, 3 apart: L1 at (-6, 3), L5 at (6, 3), L6 at (-6, 0) and L11 at (-6,
            // -3).
            GameObject scale = Obj("L" + i + "scale", levels, -6 + 3 * ((i - 1) % 5), 3 - 3 * ((i - 1) / 5));
            // menuTouches has a public field per scale object, L1scale to L11scale, so the field
            // is found by the same name and set.
            typeof(menuTouches).GetField("L" + i + "scale").SetValue(chooser, scale);
            GameObject button = Button("L" + i, scale, 0, 0);
            // Buttons 9 to 11 get no star and no label, while 1 to 8 do; eight level scenes are
            // registered.
            if (i > 8) continue;
            // The star sits half a unit above its button.
            Add<q>(button).Star = Seen("L" + i + "star", button, 0, 0.5f);
            Add<ObjectLabel>(Obj("GUIText" + i, levels)).target = button.transform;
        }
        // These three stay inactive at x = 100 until a script turns them on.
        chooser.GP_M1 = Seen("GP_M1", null, 100, 0, 0, false);
        chooser.GP_M3 = Seen("GP_M3", null, 100, 0, 0, false);
        chooser.GP_MazecrafterObj = Seen("GP_MazecrafterObj", null, 100, 0, 0, false);
        chooser.LC_obj = levels;

        // Shop: every button menuTouches names, with the unlock, play, on and off objects.
        GameObject shop = Button("AchievementsPlanes", null, 100, 0, false, 1);
        // 20 by 12 spans the grid of shop buttons laid out below it.
        shop.GetComponent<Collider>().size = new Vector3(20, 12, 0); // the shop's backdrop
        menuTouches shopTouch = Add<menuTouches>(Obj("Achievements", shop));
        string[] shopButtons = { "A0Maze_play", "A0Maze_Brazil", "A0Maze_Turkey", "A0Maze_Mexico", "A0Maze_Russia", "A0Maze_Indonesia", "A0Maze_Normal",
            "A1Like", "A11Soldier_play", "A2African_unlock", "A2African_play", "A33Mazecraft_unlock", "A33Mazecraft_play", "A44Doogie_unlock",
            "A44Doogie_play", "A55Ghost_unlock", "A55Ghost_play", "A6_watch", "A77Shield_unlock", "A77Shield_OFF", "A77Shield_ON",
            "A88SS_unlock", "A88SS_OFF", "A88SS_ON", "A9_unlock" };
        for (int i = 0; i < shopButtons.Length; i++)
        {
            string name = shopButtons[i];
            // Every "_play", "_ON" and "_OFF" button except A0Maze_play starts hidden:
            // A2African_play is hidden, while A2African_unlock and A0Maze_Brazil are shown.
            bool hidden = name != "A0Maze_play" && (name.EndsWith("_play") || name.EndsWith("_ON") || name.EndsWith("_OFF"));
            // Seven to a row, 2 apart: index 7, A1Like, starts the second row at (-6, 1).
            Button(name, shop, -6 + 2 * (i % 7), 3 - 2 * (i / 7), !hidden);
        }
        // A name that was never built throws KeyNotFoundException here.
        GameObject S(string name) => made[name];
        shopTouch.PointsParticle = Obj("PointsParticle", shop, 0, 4, 0, false);
        (shopTouch.maze_tulow, shopTouch.maze_rekaP, shopTouch.maze_rekaL) = Shirt("maze_", Obj("maze_shop", shop, 6, -4));
        (shopTouch.maze_menu_tulow, shopTouch.maze_menu_rekaP, shopTouch.maze_menu_rekaL) = menuShirt;
        // The level chooser and the shop get the same references and the same scores, so either
        // one can act on any shop button.
        foreach (menuTouches touch in new[] { chooser, shopTouch })
        {
            touch.guiscript = gui;
            touch.SwipeManagerScript = swipe;
            touch.musicSwitcherScript = music;
            touch.unlockSoldier = S("A1Like"); touch.playSoldier = S("A11Soldier_play");
            touch.unlockAfrican = S("A2African_unlock"); touch.playAfrican = S("A2African_play");
            touch.unlockMazecraft = S("A33Mazecraft_unlock"); touch.playMazecraft = S("A33Mazecraft_play");
            touch.unlockDoogie = S("A44Doogie_unlock"); touch.playDoogie = S("A44Doogie_play");
            touch.unlockGhost = S("A55Ghost_unlock"); touch.playGhost = S("A55Ghost_play");
            touch.unlockShield = S("A77Shield_unlock"); touch.OnShield = S("A77Shield_ON"); touch.OffShield = S("A77Shield_OFF");
            touch.unlockSuperSpeed = S("A88SS_unlock"); touch.OnSuperSpeed = S("A88SS_ON"); touch.OffSuperSpeed = S("A88SS_OFF");
            touch.unlockBannerAds = S("A9_unlock");
            touch.scoreAfrican = 50; touch.scoreMazecraft = 100; touch.scoreDoogie = 150; touch.scoreGhost = 200;
            touch.scoreShield = 100; touch.scoreSuperSpeed = 100; touch.scoreBannerAds = 300;
        }
        // checkShirts reads the shop's menuTouches, which holds both the shop shirt and the menu
        // hero's shirt.
        Add<checkShirts>(Obj("checkShirts")).menutouches_script = shopTouch;

        // The GUI is wired last, once every object it refers to exists.
        gui.scriptEndTimer = endTimer;
        gui.ThirdPCamera = third;
        gui.AchievementsCamera = shopCamera;
        gui.CharMainCamera = charCamera;
        gui.GemMainCamera = gemCamera;
        gui.AchievementsPlanes = shop;
        gui.chooseLevelPlanes = choose;
        gui.MazeLogo = Seen("MazeLogo", null, 0, 3);
        gui.menuobj = menuObj;
        gui.menugp = S("menu_gp");
        gui.gemToOff = Seen("gemToOff", null, -5, 1, 0, false);
        gui.whiteBackground = Seen("whiteBackground", null, 0, 0, 5, false);
        gui.cookiesConsentBannerGui = Obj("cookiesConsentBannerGui");
    }

    static void Level()
    {
        var (swipe, music) = Services();

        // The player: controller, swipe and keyboard steering, animations, the six characters.
        GameObject player = Obj("Player", null, 0, 1, 0);
        // Both the tag and the name "Player" are set; Host's enter command finds the player by
        // name.
        player.tag = "Player";
        CharacterController controller = Add<CharacterController>(player);
        // The Engine's trigger check tests this controller for overlap against every active
        // trigger.
        controller.size = new Vector3(1, 2, 1);
        CameraRelativeControl control = Add<CameraRelativeControl>(player);
        control.character = controller;
        control.speed = 4.5f;
        Add<Animation>(player);
        // animations reads its movement from the same steering script.
        Add<animations>(player).JoyRightScript = control;
        Add<FPSInputController>(player);
        instCharacter character = Add<instCharacter>(player);
        character.speedScript = control;
        // The default character is shown; the five others below start inactive under the player.
        character.maze_character = Seen("maze_character", player);
        (character.maze_tulow, character.maze_rekaP, character.maze_rekaL) = Shirt("maze_", character.maze_character);
        character.maze_character_moro = Seen("maze_character_moro", player, active: false);
        character.maze_character_doogie = Seen("maze_character_doogie", player, active: false);
        character.maze_character_devil = Seen("maze_character_devil", player, active: false);
        character.maze_character_african = Seen("maze_character_african", player, active: false);
        character.maze_character_mazecraft = Seen("maze_character_mazecraft", player, active: false);
        GameObject shield = Seen("shield", player, active: false);
        GameObject flame = Seen("flame", player, active: false);
        GameObject blob = Seen("blob", null, 0, 0, 0);
        // Tagged main but inactive; circle_cameraBegin gets both this camera and the far camera.
        GameObject playerCamera = Cam("PlayerCamera", player, 0, 2, -10, 5, true, false);

        // Cameras: the far intro camera, the 2D map camera under its parent, pointer, radar, joysticks.
        GameObject farCamera = Cam("FarAwayCamera", null, 0, 30, -50, 60, true);
        // Inactive under its own parent, with size 40; TouchCameraJS on it and the pinch tutorial
        // step both act on this camera.
        GameObject mapCamera = Cam("Map2DCamera", Obj("Map2DCameraParent"), 0, 0, -20, 40, true, false);
        TouchCameraJS touchCamera = Add<TouchCameraJS>(mapCamera);
        GameObject leftJoystick = Obj("LeftJoystick", active: false), rightJoystick = Obj("RightJoystick", active: false);
        circle_cameraBegin begin = Add<circle_cameraBegin>(Obj("cameraBegin"));
        begin.LeftJoystick = leftJoystick; begin.RightJoystick = rightJoystick;
        begin.PlayerCamera = playerCamera; begin.FarAwayCamera = farCamera;

        // HUD: GUIscript2, the ad starter, FPS counter, info screen.
        GUIscript2 gui = Add<GUIscript2>(Obj("GUI"));
        // A menuTouches on its own object, which the GUI reaches as _unityAdsStart.
        menuTouches ads = Add<menuTouches>(Obj("UnityAds"));
        ads.guiscript = gui; ads.SwipeManagerScript = swipe; ads.musicSwitcherScript = music;
        GameObject fps = Obj("FPScounter");
        Add<GUIText>(fps);
        Add<FPScounter>(fps);
        GameObject info = Obj("info");
        Add<AudioSource>(info);
        Add<GUIscript>(info);

        // Start trigger with the timer; finish trigger with EndTimer2 and finishArrow.
        timer clock = Add<timer>(Trigger("start_trigger", 0, 5));
        GameObject finish = Trigger("finish", 65, 0, true);
        // EndTimer2 reads both the GUI and the start trigger's timer.
        EndTimer2 endTimer = Add<EndTimer2>(finish);
        endTimer.script = gui; endTimer.script2 = clock;
        finishArrow finishArrowScript = Add<finishArrow>(finish);
        // The arrow and the rays sit above the finish at x = 65.
        finishArrowScript.arrow = Seen("arrow", null, 65, 10, 0);
        Add<arrow>(finishArrowScript.arrow);
        finishArrowScript.rays = Seen("rays", null, 65, 5, 0);

        // The end panel, in front of whichever camera follows the player.
        EndLevel end = Add<EndLevel>(Obj("EndLevel"));
        end.EndTimer2Script = endTimer; end.GUIscript2Script = gui; end.LeftJoystick = leftJoystick;
        // A child of the player, 5 ahead, inactive, so the panel moves with the player.
        end.endlevelGUI = Seen("endlevelGUI", player, 0, 0, 5, false);
        // The panel's first slot gets EndLevel's StarMat in place of the blank Material that Seen
        // made.
        end.endlevelGUI.renderer.materials[0] = end.StarMat;
        // Play again is a child of the panel and shows with it; next level and main menu hang
        // straight off the player, inactive, at the same depth.
        Button("endlevel_playAgain", end.endlevelGUI, 3, -2);
        end.endlevelB1 = Button("endlevel_nextLevel", player, 0, -2, false, 5);
        end.endlevelB2 = Button("endlevel_mainMenu", player, -3, -2, false, 5);
        end.starParticle1 = Obj("starParticle1", end.endlevelGUI, active: false);
        end.starParticle2 = Obj("starParticle2", end.endlevelGUI, active: false);
        end.starParticle3 = Obj("starParticle3", end.endlevelGUI, active: false);
        NotMenuTouch endTouch = Add<NotMenuTouch>(end.gameObject);
        // Taps on the end panel go through NotMenuTouch with the same tap-layer mask as the menu.
        endTouch.guiScript2 = gui; endTouch.SwipeManagerScript = swipe; endTouch.myLayerMask = 1 << UiLayer;

        gui.scriptEndTimer = endTimer;
        gui.TouchCameraScript = touchCamera;
        gui._unityAdsStart = ads.gameObject;
        gui.ThirdPCamera = playerCamera;
        gui.Map2DCamera = mapCamera;
        gui.Map2DPointer = Seen("Map2DPointer", null, 0, 0, 0, false);
        gui.MapRadar = Seen("MapRadar", null, 0, 0, 0, false);
        gui.LeftJoy = leftJoystick;

        // Gems: four red, one blue, one diamond (started after instCharacter, so its speed wins).
        Add<countGameObject>(Obj("countGameObject"));
        for (int i = 1; i <= 4; i++)
        {
            // Red gems at x = 10, 13, 16 and 19 for i = 1 to 4, all at z = 0.
            GameObject gem = Trigger("gem_red" + i, 7 + 3 * i, 0, true);
            gem.tag = "gem_red";
            // Each gem has its own pickup particle, inactive under it.
            Add<GemCounter>(gem).PickupParticle = Obj("PickupParticle" + i, gem, active: false);
            Add<GemSound>(gem).musicSwitcherScript = music;
        }
        GameObject blue = Trigger("gem_blue", 25, 0, true);
        GemBlue gemBlue = Add<GemBlue>(blue);
        gemBlue.shield = shield; gemBlue.particleBlue = Obj("particleBlue", blue, active: false); gemBlue.musicSwitcherScript = music;
        GameObject diamond = Trigger("diamond", 30, 0, true);
        GemDiamond gemDiamond = Add<GemDiamond>(diamond);
        gemDiamond.CameraRelativeControlScript = control; gemDiamond.instCharacterScript = character; gemDiamond.flame = flame;
        gemDiamond.diamond_particle = Obj("diamond_particle", diamond, active: false); gemDiamond.musicSwitcherScript = music;

        // Two ghosts: each trigger shows its ghost; meeting one is fought, saved or fatal.
        GameObject soulPlayerParticle = Obj("soulPlayerParticle", active: false), explosionParticle = Obj("explosionParticle", active: false);
        // Two ghosts, at z = 0 and z = 10, each with its trigger at x = 40 and its ghost parent at
        // x = 45.
        foreach (var (suffix, z) in new[] { ("", 0f), ("2", 10f) })
        {
            GameObject ghostParent = Obj("ghost_parent" + suffix, null, 45, 0, z);
            // The ghost starts hidden, with its own 2 by 4 by 2 trigger box.
            GameObject ghostObject = Seen("ghost" + suffix, ghostParent, 0, 1, 0, false);
            Collider ghostBox = Add<Collider>(ghostObject);
            ghostBox.isTrigger = true; ghostBox.size = new Vector3(2, 4, 2);
            ghost ghostScript = Add<ghost>(ghostObject);
            ghostScript.be = Seen("ghost_body" + suffix, ghostObject);
            // The culling script watches the body's renderer.
            Add<ghostCulling>(ghostObject).GhostForCulling = ghostScript.be.renderer;
            ghostScript.ghost_parent = ghostParent; ghostScript.player = player; ghostScript.playerBlob = blob; ghostScript.GUIscript2script = gui;
            ghostScript.fightParticle = Obj("fightParticle" + suffix, ghostParent, active: false);
            ghostScript.soulParticle = Obj("soulParticle" + suffix, ghostParent, active: false);
            // Both ghosts share one soul particle for the player and one explosion particle.
            ghostScript.soulPlayerParticle = soulPlayerParticle;
            ghostScript.explosionParticle = explosionParticle;
            ghostScript.CameraRelativeControlScript = control; ghostScript.musicSwitcherScript = music;
            enableNewGhost ghostTrigger = Add<enableNewGhost>(Trigger("ghost_trigger" + suffix, 40, z));
            ghostTrigger.ghostObject = ghostObject; ghostTrigger.ghostTarget = Seen("ghost_target" + suffix, null, 45, 3, z, false); ghostTrigger.musicSwitcherScript = music;
        }

        // Falling, scenery.
        Add<fall>(Trigger("fall", 55, 0)).spawnPoint = Obj("spawnPoint", null, 0, 1, 0).transform;
        Add<godsray>(Trigger("godsray", 75, 0, true));
        Add<TriggerHappyEnd>(Trigger("happy_end", 85, 0));

        // The tutorial: swipe steps along z = 20, then the 2D pinch step.
        GameObject slideUp = Seen("slide_up", active: false), slidePinch = Seen("slide_pinch", active: false);
        string[] steps = { "STOP", "LEFT", "RIGHT", "UP", "DOWN", "Destroy" };
        // Six triggers along z = 20, at x = 0, 4, 8, 12, 16 and 20.
        for (int i = 0; i < steps.Length; i++)
        {
            infographics3d step = Add<infographics3d>(Trigger("infographics_" + steps[i], 4 * i, 20));
            step.SwipeManagerScript = swipe; step.slide_up = slideUp; step.slide_pinch = slidePinch;
            // The step's slide is both the one it shows and the one it destroys.
            step.slide_infographics = step.infoToDestroy = Seen("slide_" + steps[i], active: false);
        }
        // The pinch step is not a trigger; it works through the map camera and its touch script.
        infographics3d pinchStep = Add<infographics3d>(Obj("2Dinfographics"));
        pinchStep.slide_infographics = Seen("slide_2D", active: false); pinchStep.slide_pinch = slidePinch;
        pinchStep.Camera2D = mapCamera; pinchStep.touchcameraScript = touchCamera;

        // Scripts with nothing to do yet, where their names put them.
        Add<mapCamera>(mapCamera);
        Add<GUIbuttons>(gui.gameObject);
        Add<loading>(Obj("loading"));
        // Point sits on a child object of the WaypointMaster object.
        Add<Point>(Obj("Point", Add<WaypointMaster>(Obj("WaypointMaster")).gameObject));
        Add<eruption>(Obj("eruption"));
        Add<eruption_new>(Obj("eruption_new"));
    }
}
