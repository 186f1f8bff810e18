/*
 * Plays whole races through the harness. Race seeds prefs, unlocks the requested level and taps
 * through car and level select. After that, the "wait", "finish", "crash", "speed" and "tilt"
 * lines drive the race as time advances. The assertions read UI text, component state, PlayerPrefs
 * and the Output log. Many checks depend on timing: the finish time against the trophy time
 * decides the stars, a crash only shows GameOver after about two seconds, and NEXTLEVEL tapped
 * during the glide after finishing must still give the next race its controls.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Play
{
    /// <summary>Opens the game and plays the level with the car shown first.</summary>
    void Race(int level, params (string key, int value)[] prefs)
    {
        Start(prefs);
        // The unlock is written after Start but before the first "tap PLAY" opens level select, so
        // the level is already open when it is centred.
        PlayerPrefs.SetInt($"Level{level}Unlock", 1);
        Run("tap PLAY", $"center {level}", "tap PLAY");
    }

    /// <summary>
    /// The race timer text, written with two decimals as in "5.00".
    /// </summary>
    string Clock => Get<Text>("TimerClockText").text;

    [Fact]
    public void RaceStart_ShowsTheLevel_RunsTheClock_ReportsTopSpeed()
    {
        Race(1);
        Assert.True(Shown("_Level1"));
        Assert.False(Shown("_Level2"));
        // Level 1's trophy time is 15.00 seconds, and the star bands in StarBands are measured
        // against it.
        Assert.Equal("15.00", Get<Text>("TrophyText").text);
        Assert.Equal(6, Get<RCCCarCamera>("cam").height);
        // The pause button stays hidden when the race starts and shows only after the clock has
        // run for a few seconds.
        Assert.False(Shown("pauseButton"));
        Run("wait 5");
        Assert.Contains(Clock, new[] { "4.00", "5.00" });
        Assert.True(Shown("pauseButton"));
        // The top-speed achievement threshold is 150: a speed of 149 reports nothing and 150
        // reports it at 100%.
        Run("speed 149");
        Assert.DoesNotContain("ACHIEVEMENT_ID_TOP_SPEED", Output);
        Run("speed 150");
        Assert.Contains("[Social] ACHIEVEMENT_ID_TOP_SPEED: 100%", Output);
    }

    [Fact]
    public void PauseMenu_StopsTimeAndSound_Resumes_Restarts_GoesHome()
    {
        Race(1);
        Run("wait 2", "tap PAUSE");
        // Pausing sets timeScale to 0, pauses the audio and shows an ad, so the clock text must
        // not change across "wait 3"; PLAY resumes with timeScale back at 1.
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause && Shown("PausePanel"));
        Assert.False(Shown("pauseButton"));
        Assert.Contains("[Unity Ads] video shown", Output);
        var clock = Clock;
        Run("wait 3");
        Assert.Equal(clock, Clock);
        Run("tap PLAY", "wait 2");
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause || Shown("PausePanel"));
        Assert.NotEqual(clock, Clock);
        Run("tap RESTART");
        // The count is 2 because Race loaded Car1_Level once and RESTART loads it again.
        Assert.Equal(2, Count("[Scene] Car1_Level"));
        Assert.True(Shown("_Level1"));
        Run("tap PAUSE", "tap HOME");
        // HOME from the pause menu puts timeScale back to 1 before returning, and SelectCarScene
        // is counted twice: once at Start and once here.
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2, Count("[Scene] SelectCarScene"));
    }

    [Fact]
    public void StarBands_ByTimeAgainstTheTrophy_WithTheirCoins()
    {
        Race(1);
        // Finishing at about 20 s, slower than the 15 s trophy, gives two stars and bonuses of
        // 100, 0 and 100, a total of 200, which is all of TotalCoins.
        Run("wait 20", "finish", "wait 3");
        Assert.True(Shown("LevelComplete") && Shown("StarFill2Image"));
        Assert.False(Shown("StarFill3Image"));
        Assert.Equal(new[] { "100", "0", "100", "200" }, Bonuses());
        Assert.Equal(200, Coins);
        // The saved star value follows the latest run: 2 here, 3 after the fast run and 1 after
        // the slow one.
        Assert.Equal(2, PlayerPrefs.GetInt("Level1StarValue"));
        Assert.Contains("[Social] ACHIEVEMENT_ID_LEVEL_1: 100%", Output);

        // About 10 s, under the trophy time, gives three stars with 250 for each bonus; TotalCoins
        // rises from 200 to 1200.
        Run("tap RESTART", "wait 10", "finish", "wait 3");
        Assert.True(Shown("StarFill3Image"));
        Assert.Equal(new[] { "250", "250", "250", "750" }, Bonuses());
        Assert.Equal(1200, Coins);
        Assert.Equal(3, PlayerPrefs.GetInt("Level1StarValue"));

        // About 38 s falls into the one-star band: 50 + 0 + 50 = 100, so coins go from 1200 to
        // 1300.
        Run("tap RESTART", "wait 38", "finish", "wait 3");
        Assert.True(Shown("StarFill1Image"));
        Assert.False(Shown("StarFill2Image"));
        Assert.Equal(new[] { "50", "0", "50", "100" }, Bonuses());
        Assert.Equal(1300, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("Level1StarValue"));
    }

    /// <summary>
    /// Reads the four bonus labels in the order the assertions list them.
    /// </summary>
    string[] Bonuses() => new[] { "StarBonus", "OnTimeBonus", "LevelCompleteBonus", "TotalBonus" }.Select(n => Get<Text>(n).text).ToArray();

    [Fact]
    public void Finish_SavesTheStars_UnlocksTheNextLevel_GlidesAndStops_HidesTheControls()
    {
        // Level9Unlock is seeded so the second half can race level 9 without winning levels 5 to 8
        // first.
        Race(4, ("Level9Unlock", 1));
        // A crash after finishing must not bring up GameOver. The 2-second run on level 4 earns
        // three stars, unlocks level 5 and reports the achievement named for level 5.
        Run("wait 2", "finish", "crash", "wait 3");
        Assert.False(Shown("GameOverPanel"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level4StarValue"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level5Unlock"));
        Assert.Contains("[Social] ACHIEVEMENT_ID_LEVEL_5: 100%", Output);
        // After finishing, the car glides on and stops near z 10, then stays frozen with its
        // controller, camera and touch controls off.
        Assert.InRange(Find("PlayerCar").transform.position.z, 10f, 10.2f);
        Assert.Equal(RigidbodyConstraints.FreezeAll, Get<Rigidbody>("PlayerCar").constraints);
        Assert.False(Get<RCCCarControllerV2>("PlayerCar").enabled || Get<RCCCarCamera>("cam").enabled);
        Assert.False(Shown("gas") || Shown("brake") || Shown("right") || Shown("left"));
        Run("tap HOME", "tap PLAY", "center 9", "tap PLAY", "finish");
        Assert.Equal(1, PlayerPrefs.GetInt("Level10Unlock"));
        Assert.Contains("[Social] ACHIEVEMENT_ID_LEVEL_10: 100%", Output);
    }

    [Fact]
    public void Level10_UnlocksLevel11()
    {
        Race(10);
        Run("finish", "wait 3", "tap HOME", "tap PLAY");
        // HOME and PLAY reopen the level screen, so it reads the unlock written when level 10 was
        // finished.
        Assert.False(Shown("LockImageLeve11"));
        Run("center 11", "tap PLAY");
        Assert.True(Shown("_Level11"));
    }

    [Fact]
    public void NextLevel_GoesOnInTheSameCar_20To1_Pays500TheFirstTime()
    {
        // Car 3 and level 20 are open and Level20Complete is already 1. Finishing level 20 reports
        // LEVEL_20 and LONG_HAUL, and NEXTLEVEL wraps to level 1 in car 3.
        Start(("Car3Unlock", 1), ("Level20Complete", 1), ("Level20Unlock", 1));
        Run("tap NEXT_CAR", "tap NEXT_CAR", "tap PLAY", "center 20", "tap PLAY", "finish", "wait 3");
        Assert.Contains("[Social] ACHIEVEMENT_ID_LEVEL_20: 100%", Output);
        Assert.Contains("[Social] ACHIEVEMENT_ID_LONG_HAUL: 100%", Output);
        var coins = Coins;
        Run("tap NEXTLEVEL");
        Assert.Contains("[Scene] Car3_Level", Output);
        Assert.True(Shown("_Level1"));
        // Wrapping from 20 to 1 pays nothing, while NEXTLEVEL from 1 to 2 adds 500 on top of the
        // finish coins already counted.
        Assert.Equal(coins, Coins);
        Run("finish", "wait 3");
        coins = Coins;
        Run("tap NEXTLEVEL");
        Assert.True(Shown("_Level2"));
        Assert.Equal(coins + 500, Coins);
    }

    [Fact]
    public void NextLevel_WithinTheGlide_TheNextRaceHasItsControls()
    {
        Race(1);
        // NEXTLEVEL comes one second after finishing, inside the glide, yet the next race must
        // have its controls, an unfrozen body and an enabled camera.
        Run("finish", "wait 1", "tap NEXTLEVEL");
        Assert.True(Shown("_Level2"));
        Assert.True(Shown("gas") && Shown("brake") && Shown("right") && Shown("left"));
        Assert.NotEqual(RigidbodyConstraints.FreezeAll, Get<Rigidbody>("PlayerCar").constraints);
        Assert.True(Get<RCCCarCamera>("cam").enabled);
    }

    [Fact]
    public void SkipLevel_OnlyAWatchedAdSkips()
    {
        Race(1);
        // Advertisement.result sets how the rewarded ad ends. Skipped leaves level 1 running,
        // skipLevel false and coins at 0; only Finished loads level 2.
        Advertisement.result = ShowResult.Skipped;
        Run("tap SKIP_LEVEL", "wait 1");
        Assert.True(Shown("_Level1"));
        Assert.False(LevelManager.skipLevel);
        Assert.Equal(0, Coins);
        Advertisement.result = ShowResult.Finished;
        Run("tap SKIP_LEVEL");
        Assert.Equal(2, Count("[Scene] Car1_Level"));
        Assert.True(Shown("_Level2"));
    }

    [Fact]
    public void Crash_GameOverAfter2s_OneAdPerRace_UnityAdEvery4th_ControlsBackNextRace()
    {
        Race(1);
        // GameOver is delayed after a crash: it is absent at 1.9 s and present at 2.1 s.
        Run("crash", "wait 1.9");
        Assert.False(Shown("GameOverPanel"));
        Run("wait 0.2");
        Assert.True(Shown("GameOverPanel"));
        Assert.Equal(RigidbodyConstraints.FreezeAll, Get<Rigidbody>("PlayerCar").constraints);
        Assert.False(Get<RCCCarControllerV2>("PlayerCar").enabled);
        Assert.False(Shown("gas") || Shown("brake") || Shown("right") || Shown("left"));
        Run("crash", "wait 3");
        // Two crashes in the first race leave two ads in the log. The next two races add only one
        // more, reaching 3, and by then a Unity video has also played.
        Assert.Equal(2, Count("[StartApp] ad shown"));
        Run("tap RESTART");
        Assert.True(Shown("gas") && Shown("brake") && Shown("right") && Shown("left"));
        Run("crash", "wait 3", "tap RESTART", "crash", "wait 3");
        Assert.Equal(3, Count("[StartApp] ad shown"));
        Assert.Contains("[Unity Ads] video shown", Output);
    }

    [Fact]
    public void UpgradePanel_SlidesDown_BackKeySlidesItUp()
    {
        Race(1);
        Run("tap UPGRADE");
        // The animator's current state name shows whether the panel slid down or up.
        Assert.Equal("UpgradePanelDown", Get<Animator>("UpgradePanel").state);
        Run("key Escape");
        Assert.Equal("UpgradePanelUp", Get<Animator>("UpgradePanel").state);
    }

    [Fact]
    public void CoinsInTheRace()
    {
        Race(1);
        // Store.pays keeps its initial value, so the four store buttons each log a [Store] line
        // and only FREE_COINS adds its 500.
        Run("tap FREE_COINS", "tap SOME_COINS", "tap BRONZE_PACK", "tap SILVER_PACK", "tap GOLD_PACK");
        Assert.Equal(500, Coins);
        Assert.Equal(4, Count("[Store]"));
    }

    [Fact]
    public void TiltSteers_OnlyWhenTiltWasChosen()
    {
        Race(1);
        Run("tilt 0.5", "wait 1");
        // Without TILT chosen in the menu, tilting leaves the right control at 0; after TILT is
        // chosen, the same tilt drives it to 1.
        Assert.Equal(0, Get<RCCUIController>("right").input);
        Run("tap HOME", "tap TILT", "tap PLAY", "center 1", "tap PLAY", "wait 1");
        Assert.Equal(1, Get<RCCUIController>("right").input);
    }

    [Fact]
    public void TiltSteering_RampsUpAndBack()
    {
        Start();
        Run("tap TILT", "tap PLAY", "center 1", "tap PLAY", "tilt 0.5", "wait 0.4");
        // Steering ramps instead of jumping: 0.4 s at tilt 0.5 gives about 0.6, and the tilt value
        // is drawn as a GUI label.
        Assert.InRange(Get<RCCUIController>("right").input, 0.55f, 0.65f);
        Assert.Contains("0.5", GUI.labels);
        Run("tilt 0.1", "wait 0.2");
        // A small tilt of 0.1 brings the input back near 0 within 0.2 s.
        Assert.InRange(Get<RCCUIController>("right").input, 0f, 0.05f);
        Run("tilt -0.5", "wait 2");
        Assert.Equal(1, Get<RCCUIController>("left").input);
        Run("tilt 0", "wait 0.1");
        // After full left, releasing the tilt to 0 lowers the input only to about 0.65 in 0.1 s,
        // and an opposite tilt clears it within 0.4 s.
        Assert.InRange(Get<RCCUIController>("left").input, 0.6f, 0.7f);
        Run("tilt 0.5", "wait 0.4");
        Assert.Equal(0, Get<RCCUIController>("left").input);
    }
}
