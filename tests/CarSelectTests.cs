using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarSelectTests : Play
{
    [Fact]
    public void Opening_ShowsTheStartupAdOnce_HidesOwnedCarsLocks_CountsCoins_KeepsVolumes()
    {
        Start(("Car3Unlock", 1));
        Assert.True(Shown("car2UnlockImage"));
        Assert.False(Shown("car3UnlockImage"));
        PlayerPrefs.SetInt("TotalCoins", 700);
        Run("slide MusicVolumeSlider 0.2", "tap PLAY", "tap BACK");
        Assert.Equal("700  ", Get<Text>("addCoinText").text);
        Assert.Equal(0.2f, Get<Slider>("MusicVolumeSlider").value);
        Assert.Equal(0.5f, Get<Slider>("MasterVolumeSlider").value);
        // One startup ad, although the car scene was loaded twice, at the start and again after
        // BACK.
        Assert.Equal(1, Count("[StartApp] ad shown"));
    }

    [Fact]
    public void BrowseCars_WrapsBothWays()
    {
        Start();
        // Two NEXT_CAR taps from Car1 reach Car3; three more pass Car4 and Car5 and wrap to Car1,
        // and PREVIOUS_CAR from Car1 wraps to Car5.
        Run("tap NEXT_CAR", "tap NEXT_CAR");
        Assert.True(Shown("Car3") && Shown("Car3Details"));
        Assert.False(Shown("Car1") || Shown("Car2") || Shown("Car2Details"));
        Run("tap NEXT_CAR", "tap NEXT_CAR", "tap NEXT_CAR");
        Assert.True(Shown("Car1") && Shown("Car1Details"));
        Run("tap PREVIOUS_CAR");
        Assert.True(Shown("Car5") && Shown("Car5Details"));
        Assert.False(Shown("Car1") || Shown("Car1Details"));
    }

    [Fact]
    public void PlayCar1_AndBuyCar2Once_ThenItPlaysFree()
    {
        Start(("TotalCoins", 15000));
        Run("tap PLAY");
        Assert.Contains("[Scene] SelectLevel", Output);
        Assert.True(SelectCarManager.car1Play);
        Run("tap BACK", "tap NEXT_CAR", "tap PLAY");
        // Buying Car2 takes all 15000 coins; playing it again later still leaves 0, so an owned
        // car plays for free.
        Assert.Equal(0, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("Car2Unlock"));
        Assert.True(SelectCarManager.car2Play);
        Run("tap BACK");
        Assert.False(Shown("car2UnlockImage"));
        Run("tap NEXT_CAR", "tap PLAY");
        // Three loads of SelectLevel: Car1, Car2 when bought, and Car2 again.
        Assert.Equal(3, Count("[Scene] SelectLevel"));
        Assert.Equal(0, Coins);
    }

    [Fact]
    public void CarPrices_AndTooFewCoinsOpensMoreCoins()
    {
        // 19999 is one coin short of Car3's 20000, so PLAY opens the more-coins panel and loads
        // nothing.
        Start(("TotalCoins", 19999));
        Run("tap NEXT_CAR", "tap NEXT_CAR", "tap PLAY");
        Assert.Equal("MoreCoinsPanelDown", Get<Animator>("MoreCoinsPanel").state);
        Assert.Equal(0, PlayerPrefs.GetInt("Car3Unlock"));
        Assert.DoesNotContain("[Scene] SelectLevel", Output);
        foreach (var (car, price) in new[] { (3, 20000), (4, 25000), (5, 30000) })
        {
            PlayerPrefs.SetInt("TotalCoins", price + 7);
            Run("tap PLAY");
            Assert.Equal(7, Coins);
            Assert.Equal(1, PlayerPrefs.GetInt($"Car{car}Unlock"));
            Run("tap BACK");
            // The loop expects the showcase to open on Car1 after BACK, so tapping NEXT_CAR car
            // times reaches the next car: 3 taps reach Car4 and 4 taps reach Car5.
            for (int i = 1; i <= car; i++) Run("tap NEXT_CAR");
        }
        // One load for each car bought; the first, short try loaded nothing.
        Assert.Equal(3, Count("[Scene] SelectLevel"));
    }

    [Fact]
    public void SettingsAndSound_SetTheVolumesHereAndInOtherScenes()
    {
        Start();
        Run("tap SETTING", "slide MasterVolumeSlider 0.3", "slide MusicVolumeSlider 0.2", "slide SoundFxVolumeSlider 0.1");
        Assert.Equal("SettingPanelDown", Get<Animator>("SettingPanel").state);
        Assert.Equal(0.3f, AudioListener.volume);
        // The volume sources are clones of the audio prefabs, named with (Clone) by Instantiate.
        Assert.Equal(0.2f, Get<AudioSource>("MusicVolumeAudioSource(Clone)").volume);
        Assert.Equal(0.1f, Get<AudioSource>("SoundFxVolumeAudioSource(Clone)").volume);
        // Five frames in SelectLevel, whose own clones must pick up the saved volumes.
        Run("tap PLAY", "wait 0.1");
        Assert.Equal(0.2f, Get<AudioSource>("MusicVolumeAudioSource(Clone)").volume);
        Assert.Equal(0.1f, Get<AudioSource>("SoundFxVolumeAudioSource(Clone)").volume);
    }

    [Fact]
    public void BackKey_ClosesSettingsThenMoreCoinsThenAsksToExit()
    {
        Start();
        Run("tap SETTING", "tap MORE_COINS", "key Escape");
        Assert.Equal("SettingPanelUp", Get<Animator>("SettingPanel").state);
        Assert.Equal("MoreCoinsPanelDown", Get<Animator>("MoreCoinsPanel").state);
        Run("key Escape");
        Assert.Equal("MoreCoinsPanelUp", Get<Animator>("MoreCoinsPanel").state);
        Assert.False(Shown("ExitPanel"));
        Run("key Escape");
        Assert.True(Shown("ExitPanel"));
        Run("tap NO");
        Assert.False(Shown("ExitPanel"));
        Run("tap YES", "tap EXIT");
        // YES on the exit panel and EXIT each quit once.
        Assert.Equal(2, Count("[Application] Quit"));
    }

    [Fact]
    public void TiltOrTouch_SetsTheModeAndTintsTheImages()
    {
        Start();
        Run("tap TILT");
        Assert.True(SelectCarManager.Tilt && !SelectCarManager.Touch);
        Assert.Equal("RGBA(58, 255, 51, 255)", Get<Image>("TiltImage").color.ToString());
        Assert.Equal("RGBA(255, 255, 255, 255)", Get<Image>("TouchImage").color.ToString());
        Run("tap TOUCH");
        Assert.True(SelectCarManager.Touch && !SelectCarManager.Tilt);
        Assert.Equal("RGBA(58, 255, 51, 255)", Get<Image>("TouchImage").color.ToString());
        Assert.Equal("RGBA(255, 255, 255, 255)", Get<Image>("TiltImage").color.ToString());
    }

    [Fact]
    public void Coins_RewardedAdsPay500_PacksAskTheStore()
    {
        Start();
        Run("tap MORE_COINS", "tap FREE_COINS", "tap VIDEO_AD");
        Assert.Equal("MoreCoinsPanelDown", Get<Animator>("MoreCoinsPanel").state);
        Assert.Equal(1000, Coins);
        Run("tap SOME_COINS", "tap BRONZE_PACK", "tap SILVER_PACK", "tap GOLD_PACK");
        foreach (var pack in new[] { "some_coins", "bronze_pack", "silver_pack", "gold_pack" })
            Assert.Contains($"Purchasing product asychronously: '{pack}'", Output);
        // Unchanged, since Store.pays is false and each pack ends in OnPurchaseFailed.
        Assert.Equal(1000, Coins);
    }

    [Fact]
    public void MoreGamesAndAchievements()
    {
        Start(("TotalCoins", 10000), ("Car2Unlock", 1), ("Car3Unlock", 1), ("Car4Unlock", 1));
        Run("tap MORE_GAMES", "wait 1");
        Assert.Contains("[Application] OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio", Output);
        Assert.Contains("[Social] ACHIEVEMENT_ID_COINS: 100%", Output);
        Assert.Contains("[Social] ACHIEVEMENT_ID_FIRST_CAR: 100%", Output);
        // Car5 is not unlocked yet, so the all-cars achievement is not reported.
        Assert.DoesNotContain("ACHIEVEMENT_ID_ALL_CARS", Output);
        PlayerPrefs.SetInt("Car5Unlock", 1);
        Run("wait 0.1", "tap ACHIVEMENT");
        Assert.Contains("[Social] ACHIEVEMENT_ID_ALL_CARS: 100%", Output);
        Assert.Contains("[Social] achievements: ACHIEVEMENT_ID_COINS 100%, ACHIEVEMENT_ID_FIRST_CAR 100%, ACHIEVEMENT_ID_ALL_CARS 100%", Output);
    }

    [Fact]
    public void ShowcaseMotion_SpinsTheShownCarAndTheFan()
    {
        Start();
        Run("wait 1");
        Assert.InRange(Find("Car1").transform.rotation.eulerAngles.z, -21f, -19f);
        Assert.Equal(0, Find("Car2").transform.rotation.eulerAngles.z);
        Run("tap PLAY", "center 1", "tap PLAY", "wait 1");
        // The race scene's fan, after the 50 frames of the wait plus the few frames of the taps
        // before it.
        Assert.InRange(Find("Fan").transform.rotation.eulerAngles.z, 100f, 104f);
    }
}
