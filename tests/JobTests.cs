/*
 * Each test sends the host the same command lines the console takes and then checks static engine
 * state: PlayerPrefs, Application, Time, the ad manager's counters and the fields of the current
 * scene's scripts. The constructor clears saved prefs and replaces the ad manager, and the new
 * Host resets the screen size and Application before loading MainMenu. Time.timeScale and
 * Parking.LevelDone are not reset here, so tests that read them set them first.
 */
using UnityEngine;
using Xunit;

// One test a job of shared/JOBS.md, driven through the example's host. The engine's state is
// static, so the tests stay in this one class, which xunit runs one test at a time.
public class JobTests
{
    readonly Host host;

    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        AdsManager.Instance = new AdsManager();
        host = new Host();
    }

    /// <summary>
    /// Valid only while the scene is Levels, because it casts the host's first script to
    /// MenuManager.
    /// </summary>
    MenuManager Menu { get { return (MenuManager)host.scripts[0]; } }

    [Fact]
    public void MainMenuScalesItsLayoutToTheScreen()
    {
        // 1920x1200 is 1.5 times the 1280x800 design size, so clicks are divided by 1.5 before
        // hitting the layout.
        host.Run("screen 1920 1200");
        // 640,190 would hit Play at design size, but it maps to about 427,127, outside Play's
        // 540..740 by 150..230, so the scene must stay MainMenu.
        host.Run("click 640 190");
        Assert.Equal("MainMenu", host.scene);
        // 960,285 divided by 1.5 is 640,190, the middle of Play.
        host.Run("click 960 285");
        Assert.Equal("Levels", host.scene);
    }

    [Fact]
    public void MainMenuButtonsLoadLevelsOrQuitAndStartClearsNext()
    {
        PlayerPrefs.SetInt("Next", 1);
        host.Run("scene MainMenu");
        // Loading MainMenu resets Next to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Next"));
        // These are the middles of Play, More and RateUS; each one must lead to Levels.
        foreach (var button in new[] { "640 190", "640 410", "640 520" })
        {
            host.Run("scene MainMenu");
            host.Run("click " + button);
            Assert.Equal("Levels", host.scene);
        }
        host.Run("scene MainMenu");
        // The middle of Exit is 640,630 (590 plus half of 80).
        host.Run("click 640 630");
        Assert.True(Application.quitAsked);
    }

    [Fact]
    public void SteeringButtonsAnswerOnlyOnceSettingsIsOpen()
    {
        // 1060,280 is the middle of Steering; before Settings is clicked it must do nothing.
        host.Run("click 1060 280");
        Assert.Equal(("MainMenu", 0), (host.scene, PlayerPrefs.GetInt("Steering")));
        // 640,300 is the middle of Settings, which opens the panel holding Steering and touche.
        host.Run("click 640 300");
        host.Run("click 1060 280");
        Assert.Equal(("Levels", 1), (host.scene, PlayerPrefs.GetInt("Steering")));
        host.Run("scene MainMenu");
        host.Run("click 640 300");
        host.Run("wait 1");
        // 1060,420 is the middle of touche; it must store 2 and load Levels.
        host.Run("click 1060 420");
        Assert.Equal(("Levels", 2), (host.scene, PlayerPrefs.GetInt("Steering")));
    }

    [Fact]
    public void LevelsOpensOnLevelSelectionOnlyWhenNextIsSet()
    {
        // A zero time scale is set first so the assert can show that Levels sets it back to 1.
        Time.timeScale = 0;
        host.Run("scene Levels");
        Assert.Equal((true, false, false), (Menu.MainPanel.activeSelf, Menu.LevelSelection.activeSelf, Menu.Loading.activeSelf));
        Assert.Equal((1, 1f), (AdsManager.Instance.initialised, Time.timeScale));
        host.Run("pref Next 1");
        // With Next at 1, Levels opens on LevelSelection instead of MainPanel.
        host.Run("scene Levels");
        Assert.Equal((false, true), (Menu.MainPanel.activeSelf, Menu.LevelSelection.activeSelf));
    }

    [Fact]
    public void PanelsLinksAndOneAdAScene()
    {
        host.Run("scene Levels");
        host.Run("press Play");
        Assert.Equal((false, true), (Menu.MainPanel.activeSelf, Menu.LevelSelection.activeSelf));
        host.Run("pref Next 1");
        host.Run("press Back");
        // Back shows one ad and clears Next.
        Assert.Equal((true, false, 0, 1), (Menu.MainPanel.activeSelf, Menu.LevelSelection.activeSelf, PlayerPrefs.GetInt("Next"), AdsManager.Instance.shown));
        host.Run("press Play");
        host.Run("press Back");
        // A second Back in the same scene shows no further ad.
        Assert.Equal(1, AdsManager.Instance.shown);
        host.Run("scene Levels");
        host.Run("press Back");
        // Reloading the scene allows one more ad.
        Assert.Equal(2, AdsManager.Instance.shown);
        host.Run("press RateUs");
        host.Run("press More");
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.sampledev.parking.game&hl=en", "https://play.google.com/store/apps/developer?id=SampleDev&hl=en" }, Application.openedURLs);
        host.Run("pref Next 1");
        host.Run("press Exit");
        Assert.Equal((true, 0), (Application.quitAsked, PlayerPrefs.GetInt("Next")));
    }

    [Fact]
    public void EachLevelButtonFollowsItsFlagEveryFrame()
    {
        host.Run("scene Levels");
        // Each level from 2 to 24 has a button named BL plus its number; it must be the only
        // interactable one when just its Level flag is 1. The wait runs one frame so Update can
        // apply the flag.
        for (int level = 2; level <= 24; level++)
        {
            PlayerPrefs.DeleteAll();
            host.Run("pref Level" + level + " 1");
            host.Run("wait 0.1");
            Assert.Equal(new[] { "BL" + level }, Host.Interactable(Menu));
        }
    }

    [Fact]
    public void ALevelStartsItsCountdownOnlyWhenUnlocked()
    {
        host.Run("scene Levels");
        // A snapshot of the locked scene; pressing a locked level and then waiting 60 frames must
        // leave it unchanged.
        var locked = host.State();
        host.Run("press Level2");
        host.Run("wait 6");
        Assert.Equal(locked, host.State());
        host.Run("press Level1");
        Assert.Equal((1, true, "Level 1"), (PlayerPrefs.GetInt("Level"), Menu.Loading.activeSelf, Menu.Levelstext.text));
        // The press ran one frame and the wait runs 48, so after 49 frames the scene is still
        // Levels; two more frames must reach JeepParking.
        host.Run("wait 4.8");
        Assert.Equal("Levels", host.scene);
        host.Run("wait 0.2");
        Assert.Equal("JeepParking", host.scene);
        for (int level = 2; level <= 24; level++)
        {
            host.Run("scene Levels");
            locked = host.State();
            host.Run("press Level" + level);
            Assert.Equal(locked, host.State());
            host.Run("pref Level" + level + " 1");
            host.Run("press Level" + level);
            Assert.Equal((level, true, "Level " + level), (PlayerPrefs.GetInt("Level"), Menu.Loading.activeSelf, Menu.Levelstext.text));
        }
    }

    [Fact]
    public void ParkingThePlayerFinishesTheLevelAndUnlocksTheNext()
    {
        host.Run("scene JeepParking");
        for (int level = 1; level <= 23; level++)
        {
            PlayerPrefs.DeleteAll();
            Parking.LevelDone = false;
            // This sets Level to the loop's number. The Player trigger must then finish the level
            // and set the next level's flag, listed after Level because prefs print in ordinal key
            // order.
            host.Run("pref Level " + level);
            host.Run("enter Player");
            Assert.True(Parking.LevelDone);
            Assert.Equal("Level=" + level + " Level" + (level + 1) + "=1", Host.Prefs());
        }
    }

    [Fact]
    public void ParkingIgnoresOtherTagsAndLevel24UnlocksNothing()
    {
        // LevelDone starts true so the assert shows that loading JeepParking sets it back to
        // false.
        Parking.LevelDone = true;
        host.Run("pref Level 1");
        host.Run("scene JeepParking");
        Assert.False(Parking.LevelDone);
        var before = Host.Prefs();
        host.Run("enter Enemy");
        Assert.Equal((false, before), (Parking.LevelDone, Host.Prefs()));
        host.Run("pref Level 24");
        before = Host.Prefs();
        // At level 24 the Player trigger finishes the level but adds no flag.
        host.Run("enter Player");
        Assert.Equal((true, before), (Parking.LevelDone, Host.Prefs()));
    }

    [Fact]
    public void LevelMarkersSetTheirLevelAndTheFirstDoesSoInAwake()
    {
        host.Run("scene JeepParking");
        for (int level = 1; level <= 10; level++)
        {
            // Each marker script, found by its full type name, must set Level to its own number
            // while it starts.
            host.Run("add PlayerPrefs" + level);
            Assert.Equal(level, PlayerPrefs.GetInt("Level"));
        }
        // Level is 10 here, so a direct Awake call on a new first marker bringing it back to 1
        // shows that it sets Level in Awake.
        Host.Call(new PlayerPrefs1(), "Awake");
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
    }
}
