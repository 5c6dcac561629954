/*
 * Drives the level scene end to end as a player would. xUnit builds a new test object per test, so
 * Play's constructor gives each test a freshly started game. Most tests enter a level through the
 * menu with EnterLevel, then send text commands through Do and read back shown GUI text, active
 * objects, component fields and saved preferences. Commands run in order, so each assertion sees
 * the state left by every earlier command in that test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 14 to 28: the level scene, entered from the menu's level choice.</summary>
public class LevelTests : Play
{
    /// <summary>
    /// Reads the position anew on each use, so it reflects the last command rather than a value
    /// taken earlier.
    /// </summary>
    static Vector3 PlayerAt => Engine.Find("Player").transform.position;

    [Fact]
    public void LevelStartsWithTheChosenCharacterAndTheFarCamera()
    {
        // Set before the level loads so the Doogie model replaces the default character; the test
        // expects speed 6 with it.
        PlayerPrefs.SetString("Instantiate_Doogie", "InDo");
        string output = Do("tap menu_play", "tap L1", "wait 0.1");
        Assert.Contains("Gems number: 4", output);
        Assert.True(Active("maze_character_doogie"));
        Assert.False(Active("maze_character"));
        Assert.Equal(6, Script<CameraRelativeControl>("Player").speed);
        Assert.Equal("FarAwayCamera", Camera.main.name);
        // With 0.1 s already waited, this brings the total to 3.1 s, just past the 3 s intro, so
        // the player camera has taken over and the far camera is gone.
        Do("wait 3");
        Assert.Equal("PlayerCamera", Camera.main.name);
        Assert.False(Active("FarAwayCamera"));
    }

    [Fact]
    public void SwipesRunStopAndTurn()
    {
        EnterLevel();
        // The player spawns at (0, 1, 0). At the default speed of 4.5, which the diamond test
        // checks, one second of running lands at z 4.5, inside the 4 to 5 band.
        Do("swipe up", "wait 1");
        Assert.InRange(PlayerAt.z, 4f, 5f);
        Assert.Equal("run", Engine.Find("Player").animation.clip);
        Do("swipe down");
        float z = PlayerAt.z;
        Do("wait 1");
        // Exact equality: after a down swipe the player must not creep at all during the next
        // second.
        Assert.Equal(z, PlayerAt.z);
        Assert.Equal("idle", Engine.Find("Player").animation.clip);
        // Turning right and running again moves along x only, so z must hold to three decimals.
        Do("swipe right", "swipe up", "wait 1");
        Assert.InRange(PlayerAt.x, 4f, 5f);
        Assert.Equal(z, PlayerAt.z, 3);
    }

    [Fact]
    public void KeyboardMovesAndJumps()
    {
        EnterLevel();
        // Holds UpArrow for one second. The band here, 5 to 6.1, differs from the swipe run's 4 to
        // 5.
        Do("key UpArrow 1");
        Assert.InRange(PlayerAt.z, 5f, 6.1f);
        Do("key Space", "wait 0.1");
        // The ground height is y 1, so anything above it 0.1 s after Space means the jump has
        // started; one second later y must be back at 1.
        Assert.True(PlayerAt.y > 1);
        Assert.Equal("jump", Engine.Find("Player").animation.clip);
        Do("wait 1");
        Assert.Equal(1, PlayerAt.y, 3);
        Assert.Equal("idle", Engine.Find("Player").animation.clip);
    }

    [Fact]
    public void TimerStartsAtTheStartTrigger()
    {
        EnterLevel();
        // Time spent before the start trigger is not counted, so the clock still reads zero after
        // 2 s.
        Do("wait 2");
        Assert.Contains("0:00:00", Shown);
        Do("enter start_trigger", "wait 2");
        Assert.Contains("0:00:02", Shown);
    }

    [Fact]
    public void RedGemAddsFiveFliesUpAndGoes()
    {
        EnterLevel();
        // The gem sound comes in the same command's output, while the count ("5" as the first
        // shown line) is read after 0.5 s.
        string output = Do("enter gem_red1");
        Assert.Contains("sound: gemSound", output);
        Do("wait 0.5");
        Assert.Equal("5", Shown[0]);
        // The picked gem rises above y 5 within 0.5 s and is gone 2 s later; the second red gem
        // brings the count to 10, 5 per gem.
        Assert.True(Engine.Find("gem_red1").transform.position.y > 5);
        Do("wait 2");
        Assert.False(Active("gem_red1"));
        Do("enter gem_red2", "wait 0.5");
        Assert.Equal("10", Shown[0]);
    }

    [Fact]
    public void BlueGemShieldsForTwentySecondsAndBeatsTheGhost()
    {
        EnterLevel();
        // Picks the gem and leaves to the menu first, so the second entry checks that a reload
        // restores the blue gem and gives a fresh shield.
        Do("enter gem_blue", "key Escape", "click Main Menu", "wait 0.1");
        EnterLevel();
        Assert.Contains("sound: shieldSound", Do("enter gem_blue"));
        Assert.True(Active("shield"));
        Do("enter ghost_trigger");
        // Touching the ghost while shielded plays the fight sound. Within 4 s the ghost is gone,
        // and no GHOST! screen appears.
        Assert.Contains("sound: cartoonFightSound", Do("enter ghost"));
        Do("wait 4");
        Assert.False(Active("ghost_parent"));
        Assert.DoesNotContain("GHOST!", Shown);
        // 4 s plus 16 s makes the 20 s shield time. The static flag GemBlue.shieldOnBool is
        // checked as well as the shield object.
        Do("wait 16");
        Assert.False(Active("shield"));
        Assert.False(GemBlue.shieldOnBool);
    }

    [Fact]
    public void DiamondGivesSpeedEightForSevenSeconds()
    {
        EnterLevel();
        Do("enter diamond");
        Assert.Equal(8, Script<CameraRelativeControl>("Player").speed);
        Assert.True(Active("flame"));
        Do("wait 7");
        // After 7 s the speed must fall back to exactly 4.5, the default that the movement bands
        // in the other tests rely on.
        Assert.Equal(4.5f, Script<CameraRelativeControl>("Player").speed);
        Assert.False(Active("flame"));
    }

    [Fact]
    public void GhostWithTooFewGemsKillsAndRestarts()
    {
        EnterLevel();
        Assert.Contains("sound: scarySound", Do("enter ghost_trigger"));
        Assert.True(Active("ghost"));
        Do("enter ghost", "wait 1.5");
        Assert.Contains("GHOST!", Shown);
        Assert.Contains("Watch Video to Save Me", Shown);
        Assert.Contains("Restart", Shown);
        // The death screen stops time. With no gems, Save Me leaves the GHOST! screen in place.
        Assert.Equal(0, Time.timeScale);
        Do("click Save Me");
        Assert.Contains("GHOST!", Shown);
        Do("click Restart");
        Assert.False(Active("Player"));
        Assert.True(Active("explosionParticle"));
        // Restart removes the player and shows an explosion, then reloads level0 within 3.5 s. L1
        // maps to scene index 0, so the reloaded level has its ghost trigger back.
        Assert.Contains("scene: level0", Do("wait 3.5"));
        Assert.True(Active("ghost_trigger"));
    }

    [Fact]
    public void GhostWithTwentyGemsCanBeBoughtOff()
    {
        EnterLevel();
        // Four red gems at 5 each make 20, the price in the "SaveMe 20p" screen; the 0.3 s waits
        // come between pickups.
        foreach (int i in new[] { 1, 2, 3, 4 }) Do("enter gem_red" + i, "wait 0.3");
        Do("enter ghost_trigger", "enter ghost_trigger2", "enter ghost2", "wait 1.5");
        Assert.Contains("Save Me", Shown);
        string output = Do("click Save Me");
        Assert.Contains("screen: Maze2 - SaveMe 20p", output);
        // Buying off spends the whole 20, leaving 0. Only the second ghost's parent goes, and time
        // runs again at 1.
        Assert.Equal(0, scoreCounter.score);
        Do("wait 2");
        Assert.False(Active("ghost_parent2"));
        Assert.True(Active("ghost_parent"));
        Assert.True(Active("Player"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FinishedVideoSavesFromTheGhost()
    {
        EnterLevel();
        Do("enter ghost_trigger", "enter ghost", "wait 1.5");
        Assert.Contains("ad: rewardedVideoZone", Do("click Watch Video to Save Me"));
        Do("wait 2");
        Assert.False(Active("ghost_parent"));
        Assert.DoesNotContain("GHOST!", Shown);
        // A finished rewarded video removes the ghost and gives movement back without spending
        // gems.
        Assert.True(Script<CameraRelativeControl>("Player").isMovementEnabled);
    }

    [Fact]
    public void FallingPutsThePlayerBackAtTheSpawnPoint()
    {
        EnterLevel();
        Do("enter fall");
        // The fall trigger puts the player back at the spawn point (0, 1, 0).
        Assert.Equal(new Vector3(0, 1, 0), PlayerAt);
    }

    [Fact]
    public void PauseStopsTimeUntilResume()
    {
        EnterLevel();
        Do("enter start_trigger", "click pauseStyle");
        Assert.Contains("Main Menu", Shown);
        Assert.Contains("Resume", Shown);
        Assert.Equal(0, Time.timeScale);
        Do("wait 3");
        // Time is stopped while paused, so 3 s of waiting after the start trigger leaves the clock
        // at zero.
        Assert.Contains("0:00:00", Shown);
        Do("click Resume", "key Escape");
        // Escape after Resume opens the pause menu again. Leaving through Main Menu must also
        // restore timeScale to 1.
        Assert.Contains("Resume", Shown);
        Do("click Main Menu", "wait 0.1");
        Assert.Equal("menu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MapPansWithinTheLevelAndZoomsBetweenBounds()
    {
        EnterLevel();
        Do("click mapButtonStyle");
        Assert.True(Active("Map2DCamera") && Active("MapRadar") && Active("Map2DPointer"));
        // In map mode the 2D camera, radar and pointer show and the joystick hides.
        Assert.False(Active("LeftJoystick"));
        Transform parent = Engine.Find("Map2DCameraParent").transform;
        Do("drag 1000 -2000");
        // Exact positions and sizes are compared, so any change to pan speed, pan limits or zoom
        // limits must update these numbers. Large drags and pinches push the view to 45.93 and 17,
        // and the 3D button puts the parent back at zero. The zoom of 45.93 is still there
        // afterwards.
        Assert.Equal(new Vector3(-13.21f, 0, 68.83f), parent.position);
        Camera map = Engine.Find("Map2DCamera").camera;
        Do("pinch -3000");
        Assert.Equal(45.93f, map.orthographicSize);
        Do("pinch 5000");
        Assert.Equal(17, map.orthographicSize);
        Do("click mapButton3DStyle");
        Assert.False(Active("Map2DCamera"));
        Assert.Equal(Vector3.zero, parent.position);
        Assert.Equal(45.93f, map.orthographicSize);
    }

    [Fact]
    public void TutorialSlidesShowOnceAndAreKept()
    {
        EnterLevel();
        Do("enter infographics_STOP");
        Assert.True(Active("slide_STOP"));
        Do("swipe down");
        Assert.False(Active("slide_STOP") || Active("infographics_STOP"));
        Do("enter infographics_LEFT");
        Assert.True(Active("slide_LEFT"));
        // Each slide shown is recorded in PlayerPrefs. Later, in level 2, the RIGHT slide and the
        // 2D slide stay hidden because those keys are already set, even though level 2 has its own
        // triggers.
        Assert.Equal("FiTi", Pref("FirstTimeInfo"));
        Do("swipe left");
        Assert.False(Active("slide_LEFT"));
        Do("click mapButtonStyle");
        Assert.True(Active("slide_2D"));
        Assert.Equal("FiTi2D", Pref("FirstTimeInfo2D"));
        // A small drag advances the 2D tutorial to the pinch slide, and a pinch closes it.
        Do("drag 10 10");
        Assert.True(Active("slide_pinch"));
        Do("pinch 100");
        Assert.False(Active("2Dinfographics"));

        Do("key Escape", "click Main Menu", "wait 0.1");
        EnterLevel(2);
        Do("enter infographics_RIGHT", "click mapButtonStyle");
        Assert.False(Active("slide_RIGHT") || Active("slide_2D"));
    }

    [Fact]
    public void FinishKeepsTheBestTimeAndOffersTheNextLevel()
    {
        EnterLevel();
        Do("enter gem_red1", "enter start_trigger", "wait 2", "enter finish");
        Assert.Contains("YOUR TIME: 0:00:02", Shown);
        Assert.Contains("BEST TIME:", Shown);
        Assert.Contains("GEMS: 5/100", Shown);
        // Level L1 saves under index 0. Its two seconds give the three-gold-star texture, and the
        // gem total "5" is saved.
        Assert.Equal("0:00:02", Pref("0HScoreStringLevel0"));
        Assert.Equal("5", Pref("SaveTotalScore"));
        Assert.Equal("star3Gold", Texture("endlevelGUI"));
        Assert.True(Active("starParticle3"));
        Assert.False(Active("arrow"));
        Assert.True(Active("rays"));
        // 3.2 s passes the intro. A one-second run then beats the 2 s best, and the record screen
        // still shows the earlier 0:00:02 as the best time.
        Do("tap endlevel_playAgain", "wait 3.2", "enter start_trigger", "wait 1", "enter finish");
        Assert.Contains("NEW RECORD!", Shown);
        Assert.Contains("BEST TIME: 0:00:02", Shown);
        Do("tap endlevel_nextLevel", "wait 0.1");
        Assert.Equal("level1", Application.loadedLevelName);
        // In level1, finishing and pressing Escape leads back to the menu.
        Do("wait 3.2", "enter finish", "key Escape", "wait 0.1");
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void NewRecordShowsTheStarsOfItsOwnTime()
    {
        EnterLevel();
        // A 160 s run earns two gold stars. The faster replay must show three stars for its own
        // time, not the stars of the stored best.
        Do("enter start_trigger", "wait 160", "enter finish");
        Assert.Equal("star2Gold", Texture("endlevelGUI"));
        Do("tap endlevel_playAgain", "wait 3.2", "enter start_trigger", "wait 1", "enter finish");
        Assert.Contains("NEW RECORD!", Shown);
        Assert.Equal("star3Gold", Texture("endlevelGUI"));
    }

    [Fact]
    public void FinishHidesTheRaysOnLevelsFiveToEight()
    {
        // L5 is one of levels five to eight, whose finish screen leaves the rays hidden.
        EnterLevel(5);
        Do("enter finish");
        Assert.False(Active("rays"));
        Do("tap endlevel_mainMenu", "wait 0.1");
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void HudShowsFpsInfoScreenAndLogo()
    {
        // Waits only 1 s, inside the 3 s intro, so the info texture is still up. The first swipe
        // plays the hello sound and removes it. The test expects the FPS line to read 30.00.
        Do("tap menu_play", "tap L1", "wait 1");
        Assert.Contains("30.00", Shown);
        Assert.Contains("<infoTexture>", Shown);
        Assert.Contains("sound: hello", Do("swipe up"));
        Assert.DoesNotContain("<infoTexture>", Shown);
        Assert.Contains("Clicked the button with text", Do("click Click"));
        Assert.Contains("Clicked the button with an image", Do("click Choose level"));
        Assert.True(Engine.Find("introtexture").GetComponent<GUITexture>().pixelInset.width > 0);
    }

    [Fact]
    public void SceneryBobsSpinsAndReacts()
    {
        EnterLevel();
        // Samples the arrow four times, 0.3 s apart. All four heights must lie between 10 and 11
        // and all must differ, so the arrow must keep moving.
        var heights = Enumerable.Range(0, 4).Select(_ => { Do("wait 0.3"); return Engine.Find("arrow").transform.position.y; }).ToList();
        Assert.All(heights, y => Assert.InRange(y, 10f, 11f));
        Assert.Equal(4, heights.Distinct().Count());
        Assert.InRange(Engine.Find("finish").transform.position.y, 1f, 2f);
        Quaternion turn = Engine.Find("gem_red1").transform.rotation;
        Do("wait 0.5");
        // The gem's rotation must change within 0.5 s, so it spins.
        Assert.NotEqual(turn.y, Engine.Find("gem_red1").transform.rotation.y);
        Assert.Contains("VISIBLE ghost", Do("enter ghost_trigger"));
        Do("enter godsray");
        Assert.False(Active("godsray"));
        Do("enter happy_end");
        // Entering happy_end sets the trigger's HappyEndingStart flag.
        Assert.True(Script<TriggerHappyEnd>("happy_end").HappyEndingStart);
    }
}
