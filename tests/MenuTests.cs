/*
 * Drives the menu scene as a player does, starting from the fresh game that Play's constructor
 * gives each test. Commands go through Do, which fails only on output containing "error:". Asking
 * for something not on screen, such as "no L1 here", therefore counts as ordinary output. Several
 * tests first seed PlayerPrefs with gems, best times or ratings, so the menu opens on a known
 * state. Assertions then read shown text, active objects, textures and saved preferences.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 13: the menu scene, as a player drives it.</summary>
public class MenuTests : Play
{
    [Fact]
    public void MainMenuOpensEachScreenAndReturns()
    {
        // A fresh start shows only the sound and credits style buttons, so L1 and Resume are
        // reported as absent rather than failing.
        Assert.Equal(new[] { "[soundStyle]", "[creditsStyle]" }, Shown);
        Assert.Equal("no L1 here\n", Do("tap L1"));
        Assert.Equal("no button Resume here\n", Do("click Resume"));
        Do("tap menu_shop");
        Assert.True(Active("A6_watch"));
        Assert.False(Active("menu_play"));
        // pauseStyle acts as the back button from the shop, as it does later from the Google Play
        // screen and the level choice.
        Do("click pauseStyle");
        Assert.True(Active("menu_play"));
        Assert.False(Active("A6_watch"));
        Do("tap menu_settings", "key Escape");
        Assert.True(Active("menu_play"));
        Assert.DoesNotContain("QUALITY SETTINGS", Shown);
    }

    [Fact]
    public void MuteIsKeptAcrossAReload()
    {
        Do("click soundStyle");
        Assert.Contains("[soundStyleMuted]", Shown);
        Assert.Equal(0, AudioListener.volume);
        // Muting saves "Muting" and survives a trip to a level and back. Unmuting removes the key,
        // so Pref returns null.
        Assert.Equal("Muting", Pref("Mute"));
        EnterLevel();
        Do("key Escape", "click Main Menu", "wait 0.1");
        Assert.Contains("[soundStyleMuted]", Shown);
        Assert.Equal(0, AudioListener.volume);
        Do("click soundStyleMuted");
        Assert.Equal(1, AudioListener.volume);
        Assert.Null(Pref("Mute"));
    }

    [Fact]
    public void CreditsScrollUntilEscape()
    {
        Do("click creditsStyle", "wait 1");
        Assert.StartsWith("CREATED BY", Shown[1]);
        float offset = Script<GUIscript2>("GUI").offset;
        Do("wait 1");
        // The credits offset is negative and keeps falling, so the text scrolls; Escape restores
        // the two-button menu.
        Assert.True(Script<GUIscript2>("GUI").offset < offset && offset < 0);
        Do("key Escape");
        Assert.Equal(new[] { "[soundStyle]", "[creditsStyle]" }, Shown);
    }

    [Fact]
    public void QualityNamesAndPick()
    {
        Do("tap menu_settings");
        // Skips the first shown line, the heading, and takes the six quality names. The menu shows
        // "Simple (Standard)", although the names list reads "Simple".
        Assert.Equal(new[] { "Fastest", "Fast", "Simple (Standard)", "Good", "Beautiful", "Fantastic" }, System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(Shown, 1), 6));
        Do("click Fastest");
        Assert.Equal(0, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void RateAndEscapeOnTheMenu()
    {
        Do("tap menu_rate");
        Assert.Contains("Rate!", Shown);
        Assert.Contains("No thanks", Shown);
        // Rating opens the store link and stays on the menu.
        Assert.Contains("open: market://details?id=com.lorrorix.Maze2", Do("click Rate!"));
        Assert.True(Active("menu_play"));

        // A saved best time for level 0 makes Escape show a rate prompt instead of quitting. "No,
        // exit" then quits and stores "Rated".
        PlayerPrefs.SetFloat("0HScoreLevel0", 120);
        Do("key Escape");
        Assert.False(Engine.HasQuit);
        Assert.Contains("Rate", Shown);
        Do("click No, exit");
        Assert.True(Engine.HasQuit);
        Assert.Equal("Rated", Pref("AlreadyRated"));

        // After a restart in the same test, Escape quits at once, without the prompt.
        Host.Start();
        Do("key Escape");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void GooglePlayButtonsSetTheirFlags()
    {
        Do("tap menu_gp", "click LEADERBOARDS", "click ACHIEVEMENTS", "click SIGN OUT");
        var gui = Script<GUIscript2>("GUI");
        Assert.True(gui.LeaderboardsOn && gui.AchievementsOn && gui.SignOutInHS);
        Do("click pauseStyle");
        Assert.True(Active("menu_play"));
    }

    [Fact]
    public void ChooseLevelShowsGemsStarsAndTimesAndLoads()
    {
        PlayerPrefs.SetInt("SaveTotalScore", 25);
        PlayerPrefs.SetFloat("0HScoreLevel0", 100);
        PlayerPrefs.SetString("0HScoreStringLevel0", "0:01:40");
        Do("tap menu_play", "wait 0.1");
        // The first shown line is the gem total. With a best of 100 s, L1 shows three gold stars
        // and its time, while the untouched L2 shows zero stars and 0:00:00.
        Assert.Equal("25", Shown[0]);
        Assert.Equal("0:01:40", Shown[2]);
        Assert.Equal("0:00:00", Shown[3]);
        Assert.Equal("StarGold3", Texture("L1star"));
        Assert.Equal("StarGold0", Texture("L2star"));

        Vector2 at = Camera.main.WorldToScreenPoint(Engine.Find("L3").transform.position);
        // Feeds one frame directly through Engine.Step, holding a Stationary touch on L3 at its
        // screen point. The button's scale must then be exactly 0.92.
        Engine.Step(new[] { new Touch { position = at, phase = TouchPhase.Stationary } });
        Assert.Equal(0.92f, Engine.Find("L3scale").transform.localScale.x);

        Do("tap L3");
        Assert.Contains("LOADING...", Shown);
        Do("wait 0.1");
        // L3 shows LOADING... and loads scene level2, one below its button number.
        Assert.Equal("level2", Application.loadedLevelName);
    }

    [Fact]
    public void CrossPromotionPopupsOpenTheStoreOrClose()
    {
        Do("tap menu_play", "tap L9");
        Assert.True(Active("GP_M1"));
        Assert.False(Active("L1"));
        // L9 and L11 open cross-promotion popups instead of levels. Their buttons are reached with
        // send commands. Opening the store closes the popup and brings back L1. "No" closes it and
        // keeps the level choice open.
        Assert.Contains("open: market://details?id=com.lorrorix.Maze\n", Do("send LevelChooseTEST GP_Maze1"));
        Assert.False(Active("GP_M1"));
        Assert.True(Active("L1"));
        Do("tap L11");
        Assert.True(Active("GP_MazecrafterObj"));
        Do("send LevelChooseTEST GP_Button_No");
        Assert.False(Active("GP_MazecrafterObj"));
        Assert.True(Script<GUIscript2>("GUI").chooseLevel);
    }

    [Fact]
    public void ShopUnlocksWithGemsOrAsksForMore()
    {
        PlayerPrefs.SetInt("SaveTotalScore", 60);
        Do("tap menu_shop");
        Assert.Equal("60", Shown[0]);
        Do("tap A44Doogie_unlock");
        // 60 gems are not enough for Doogie. African leaves 10 gems, so it costs 50.
        Assert.Contains("You need more gems!", Shown);
        Do("click OK");
        Assert.DoesNotContain("You need more gems!", Shown);
        Do("tap A2African_unlock");
        Assert.Equal("10", Shown[0]);
        Do("tap A2African_play");
        // Playing a character saves its pref and goes to the level choice. Picking Soldier later
        // removes African's key, so only one character pref remains.
        Assert.Equal("InAf", Pref("Instantiate_African"));
        Assert.True(Active("L1"));
        Do("click pauseStyle", "tap menu_shop");
        Assert.Contains("open: fb://page/100000000000000", Do("tap A1Like"));
        Do("tap A11Soldier_play");
        Assert.Equal("InSo", Pref("Instantiate_Soldier"));
        Assert.Null(Pref("Instantiate_African"));
    }

    [Fact]
    public void ShirtsChangeTheCharactersAndAreKept()
    {
        Do("tap menu_shop", "tap A0Maze_Mexico");
        // The Mexico shirt changes textures on the shop models, on the level character, and on the
        // menu model after a round trip. Back to Normal, the shirt pref is removed.
        Assert.Equal("tulowTexture_mexico", Texture("maze_tulow"));
        Assert.Equal("rekaLTexture_mexico", Texture("maze_menu_rekaL", 1));
        Do("tap A0Maze_play", "tap L1", "wait 3.2");
        Assert.Equal("tulowTexture_mexico", Texture("maze_tulow"));
        Do("key Escape", "click Main Menu", "wait 0.1");
        Assert.Equal("tulowTexture_mexico", Texture("maze_menu_tulow"));
        Do("tap menu_shop", "tap A0Maze_Normal");
        Assert.Equal("tulowTexture", Texture("maze_menu_tulow"));
        Assert.Null(Pref("Instantiate_Mexico"));
    }

    [Fact]
    public void ShieldAndSuperSpeedTogglesReachTheLevel()
    {
        PlayerPrefs.SetInt("SaveTotalScore", 200);
        Do("tap menu_shop", "tap A77Shield_unlock", "tap A77Shield_OFF", "tap A88SS_unlock", "tap A88SS_OFF");
        Assert.Equal("ShOn", Pref("Shield_On"));
        Assert.Equal("SSOn", Pref("SS_On"));
        // Shield and super speed together use all 200 gems.
        Assert.Equal("0", Shown[0]);
        string start = Do("tap A0Maze_play", "tap L1");
        start = Do("wait 3.2");
        // Both toggles apply when the level starts: shield sound, shield and flame active, speed
        // 8, and the ghost beaten within 4 s.
        Assert.Contains("sound: shieldSound", start);
        Assert.True(Active("shield") && Active("flame"));
        Assert.Equal(8, Script<CameraRelativeControl>("Player").speed);
        Do("enter ghost_trigger", "enter ghost", "wait 4");
        Assert.False(Active("ghost_parent"));

        Do("key Escape", "click Main Menu", "wait 0.1", "tap menu_shop", "tap AchievementsPlanes", "tap A77Shield_ON", "tap A0Maze_play", "tap L1", "wait 3.2");
        // Switching the shield back saves "ShOf" under Shield_Off. The next level then starts with
        // no shield and with the static flag clear.
        Assert.Equal("ShOf", Pref("Shield_Off"));
        Assert.False(Active("shield"));
        Assert.False(GemBlue.shieldOnBool);
    }

    [Fact]
    public void RemoveBannerAdsCostsGems()
    {
        PlayerPrefs.SetInt("SaveTotalScore", 300);
        Do("tap menu_shop", "tap A9_unlock");
        Assert.Equal("UnBa", Pref("Unlocked_BannerAds"));
        // Removing banner ads uses all 300 gems, and its unlock button disappears.
        Assert.Equal("0", Pref("SaveTotalScore"));
        Assert.False(Active("A9_unlock"));
    }

    [Fact]
    public void WatchingAVideoGivesTenGems()
    {
        Do("tap menu_shop");
        string output = Do("tap A6_watch");
        Assert.Contains("ad: rewardedVideoZone", output);
        Assert.Contains("sound: gemSound", output);
        // A watched video adds 10 gems to a starting total of 0, with the gem sound and a
        // particle.
        Assert.Equal("10", Pref("SaveTotalScore"));
        Assert.True(Active("PointsParticle"));

        // Setting NO_ADS makes the next watch fail: a message shows and the total stays 10. Play's
        // constructor clears the variable, so it does not carry into the next test.
        Environment.SetEnvironmentVariable("NO_ADS", "1");
        Do("tap A6_watch");
        Assert.Contains("No Internet connection or ads\nto be displayed. Sorry", Shown);
        Assert.Equal("10", Pref("SaveTotalScore"));
        Do("click OK");
        Assert.DoesNotContain("OK", Shown);
    }
}
