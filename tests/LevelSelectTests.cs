/*
 * Exercises the level-select screen through the Play harness. Each test seeds PlayerPrefs through
 * Start, feeds scripted input lines to Run, and then checks which objects are active, which
 * buttons are interactable and what scene loads and service calls were logged to Output. Unlock
 * keys and star values are separate prefs, so a level can show stars and still be locked.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : Play
{
    [Fact]
    public void Opening_HidesUnlockedLevelsLocks_AndFillsTheStars()
    {
        // Only level 5 is unlocked; level 2 has three stars, level 3 one and level 1 none, so
        // full, partial and empty star rows are all covered.
        Start(("Level5Unlock", 1), ("Level2StarValue", 3), ("Level3StarValue", 1));
        Run("tap PLAY");
        Assert.False(Shown("LockImageLeve5"));
        Assert.True(Shown("LockImageLeve2") && Shown("LockImageLeve6"));
        Assert.True(Shown("Level2Star1Fill") && Shown("Level2Star2Fill") && Shown("Level2Star3Fill"));
        Assert.True(Shown("Level3Star1Fill"));
        Assert.False(Shown("Level3Star2Fill") || Shown("Level1Star1Fill"));
    }

    [Fact]
    public void ChooseAndPlay_LoadsTheChosenCarsRaceAtTheCentredLevel()
    {
        Start(("Car2Unlock", 1), ("Level4Unlock", 1));
        // One NEXT_CAR moves to car 2, which the prefs unlocked; "center 4" scrolls level 4 to the
        // middle of the list.
        Run("tap NEXT_CAR", "tap PLAY", "center 4");
        // Only the centred level's button is interactable, so tapping Level3 loads nothing and
        // tapping Level4 loads car 2's race showing _Level4.
        Assert.True(Get<Button>("Level4_Button").interactable);
        Assert.False(Get<Button>("Level3_Button").interactable);
        Run("tap Level3");
        Assert.DoesNotContain("[Scene] Car2_Level", Output);
        Run("tap Level4");
        Assert.Contains("[Scene] Car2_Level", Output);
        Assert.True(Shown("_Level4"));
        Assert.False(Shown("_Level1"));
    }

    [Fact]
    public void LockedLevel_DoesNotLoad_Level1AlwaysDoes()
    {
        Start();
        // With no prefs only level 1 is open, so PLAY on the centred level 2 logs "Not Load"
        // instead of loading a scene.
        Run("tap PLAY", "center 2", "tap PLAY");
        Assert.Contains("Not Load", Output);
        Assert.True(Shown("LockImageLeve2"));
        Run("center 1", "tap PLAY");
        Assert.Contains("[Scene] Car1_Level", Output);
    }

    [Fact]
    public void Back_ReturnsToCarSelect_BackKeyQuits()
    {
        Start();
        Run("tap PLAY", "tap BACK");
        // The count is 2 because the host opened SelectCarScene once at Start and BACK loads it
        // again.
        Assert.Equal(2, Count("[Scene] SelectCarScene"));
        Run("tap PLAY", "key Escape");
        Assert.True(Application.quit);
    }

    [Fact]
    public void RateShareAndCoins()
    {
        Start();
        // SHARE and FACEBOOK each send the same share intent, which gives the count of 2, and
        // COINS_500 raises TotalCoins from 0 to 500.
        Run("tap PLAY", "tap RATE_US", "tap SHARE", "tap FACEBOOK", "tap COINS_500");
        Assert.Contains("[Application] OpenURL https://play.google.com/store/apps/details?id=com.example.stuntdriver&hl=en", Output);
        Assert.Equal(2, Count("[Android] startActivity setAction android.content.Intent.ACTION_SEND, setType text/plain, "
            + "putExtra android.content.Intent.EXTRA_SUBJECT = WORD-O-MAZE, "
            + "putExtra android.content.Intent.EXTRA_TEXT = https://play.google.com/store/apps/developer?id=Sample+Studio"));
        Assert.Equal(500, Coins);
    }
}
