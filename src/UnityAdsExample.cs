using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the Unity ads: an interstitial, and a rewarded video whose reward, when it was watched to
/// the end, is the level skip asked for by LevelManager.skipLevel, or else 500 coins.
/// </summary>
public class UnityAdsExample
{
    public bool skipLevelVideo;

    public void ShowAd()
    {
        Advertisement.Show("video");
    }

    public void ShowRewardedAd()
    {
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleShowResult });
    }

    void HandleShowResult(ShowResult result)
    {
        // The skip request is used up by this ad, whether or not it was watched.
        bool skip = LevelManager.skipLevel;
        LevelManager.skipLevel = false;
        if (result != ShowResult.Finished)
        {
            Debug.Log("The ad was not watched to the end: " + result);
        }
        else if (skip)
        {
            skipLevelVideo = true;
        }
        else
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 500);
        }
    }
}
