/*
 * Drives a car-selection menu. The player steps through five cars in a ring, buys a locked car
 * with coins kept in PlayerPrefs, and starts play by loading the SelectLevel scene with that car's
 * static flag set. Awake hides the lock image of each car already stored as unlocked. Start
 * restores the volume sliders from static fields so settings survive scene reloads. Each frame,
 * Update handles the back key, refreshes the coin label, copies the slider values back into the
 * statics and reports achievements. Button handlers play a click sound, then open panels, switch
 * control mode, or forward to the ad and purchase objects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class SelectCarManager : MonoBehaviour
{
    public GameObject MoreCoinsPanel;
    public GameObject SettingPanel;
    public GameObject TiltImage;
    public GameObject TouchImage;
    public GameObject ExitPanel;
    /// <summary>
    /// Five car models with exactly one expected to be active at a time. NEXT_CAR, PREVIOUS_CAR and
    /// PLAY all find the current car by testing which one is active, in order from Car1 to Car5.
    /// </summary>
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    public GameObject Car4;
    public GameObject Car5;


    /// <summary>
    /// One flag per car. Start clears all five, and PLAY sets at most one before loading
    /// SelectLevel, so the next scene can read which car was chosen. Being static, they outlive the
    /// scene load.
    /// </summary>
    public static bool car1Play;
    public static bool car2Play;
    public static bool car3Play;
    public static bool car4Play;
    public static bool car5Play;

    public Text addCoinText;
    /// <summary>
    /// Holds the coin balance after a purchase deduction, and is written back to TotalCoins
    /// straight away.
    /// </summary>
    int addCoin;

    //volume
    public GameObject MasterVolumeSlider;
    public GameObject MusicVolumeSlider;
    public GameObject SoundFxVolumeSlider;
    /// <summary>
    /// Prefabs that Start instantiates at this object's position, rather than objects placed in the
    /// scene.
    /// </summary>
    public GameObject MusicVolumeAudioSource;
    public GameObject SoundFxVolumeAudioSource;
    /// <summary>
    /// Click-sound prefab that almost every button handler spawns once per press.
    /// </summary>
    public GameObject ButtonClickAudioSource;

    //Animations
    private Animator settingPanel;
    /// <summary>
    /// True while the settings panel is shown by its down animation. Update's back-key handling
    /// checks this first to decide what to close.
    /// </summary>
    private bool SettingPanelDownAnimation;

    private Animator moreCoinsPanel;
    /// <summary>
    /// True while the more-coins panel is down. Back-key handling checks it only when the settings
    /// panel is not down.
    /// </summary>
    private bool moreCoinsPanelDownAnimation;

    //ForLanguage
    public GameObject Car1Details;
    public GameObject Car2Details;
    public GameObject Car3Details;
    public GameObject Car4Details;
    public GameObject Car5Details;


    //it is static variable when game start and car change
    public static float MasterVolumeSliderValue = 0.5f;
    public static float MusicVolumeSliderValue = 0.5f;
    public static float SoundFxVolumeSliderValue = 0.5f;


    //TouchControllerOrTiltShift
    public static bool Tilt;
    public static bool Touch = true;
    /// <summary>
    /// Static, so it counts every Start for the whole run of the app. It equals 1 only on the first
    /// entry to this scene, which limits the ad in Start to that first time.
    /// </summary>
    public static int adCounter;

    //car2 unlock
    public GameObject car2UnlockImage;
    public GameObject car3UnlockImage;
    public GameObject car4UnlockImage;
    public GameObject car5UnlockImage;

    /// <summary>
    /// Created with new rather than taken from the scene. VIDEO_AD and FREE_COINS both call its
    /// rewarded ad.
    /// </summary>
    UnityAdsExample unityAdsExample = new UnityAdsExample();

    // Use this for initialization
    void Awake()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so each car counts as locked until PLAY
        // stores 1 for it.
        if (PlayerPrefs.GetInt("Car2Unlock") == 1)
        {
            car2UnlockImage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Car3Unlock") == 1)
        {
            car3UnlockImage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Car4Unlock") == 1)
        {
            car4UnlockImage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Car5Unlock") == 1)
        {
            car5UnlockImage.SetActive(false);
        }
    }
    void Start()
    {

        // The cached Animators are used by MORE_COINS, SETTING and Update, so those must not run
        // before Start has assigned them.
        settingPanel = SettingPanel.GetComponent<Animator>();
        moreCoinsPanel = MoreCoinsPanel.GetComponent<Animator>();
        Instantiate(MusicVolumeAudioSource, transform.position, transform.rotation); //instantiate it no need to drag and drop manually
        Instantiate(SoundFxVolumeAudioSource, transform.position, transform.rotation); //instantiate it no need to drag and drop manually

        //foe sound slider value count from previous car
        MasterVolumeSlider.GetComponent<Slider>().value = MasterVolumeSliderValue;
        MusicVolumeSlider.GetComponent<Slider>().value = MusicVolumeSliderValue;
        SoundFxVolumeSlider.GetComponent<Slider>().value = SoundFxVolumeSliderValue;

        adCounter++;
        if (adCounter == 1) //for only one time show add i.e. game open first time
        {
            StartApp.StartAppWrapper.loadAd();
            StartApp.StartAppWrapper.showAd();
        }

        //Reset to false
        car1Play = false;
        car2Play = false;
        car3Play = false;
        car4Play = false;
        car5Play = false;
    }

    //ForAndroid BackPressedButton
    void Update()
    {
        // Each press closes only one thing, in this order: the settings panel, then the more-coins
        // panel; if neither is down, the exit panel opens. Clearing the flag after playing the up
        // animation makes the next press move on to the next case.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (SettingPanelDownAnimation)
            {
                settingPanel.PlayInFixedTime("SettingPanelUp");
                SettingPanelDownAnimation = false;
            }
            else if (moreCoinsPanelDownAnimation)
            {
                moreCoinsPanel.PlayInFixedTime("MoreCoinsPanelUp");
                moreCoinsPanelDownAnimation = false;
            }
            else
            {
                ExitPanel.SetActive(true);
            }
        }

        // Reads TotalCoins every frame, so purchases, rewards and the deductions in PLAY show up
        // without a separate refresh. The leading string.Empty makes the + operators build a
        // string, and two spaces pad the end.
        addCoinText.text = string.Empty + PlayerPrefs.GetInt("TotalCoins") + "  ";

        //for volume
        MasterVolumeSliderValue = MasterVolumeSlider.GetComponent<Slider>().value;
        MusicVolumeSliderValue = MusicVolumeSlider.GetComponent<Slider>().value;
        SoundFxVolumeSliderValue = SoundFxVolumeSlider.GetComponent<Slider>().value;

        //for controlling Master Volume
        AudioListener.volume = MasterVolumeSliderValue;


        // These three checks run every frame and report 100 percent progress for as long as each
        // condition holds; the callbacks ignore the result. The coin goal needs 10000 TotalCoins,
        // the first-car goal needs Car2 unlocked, and the all-cars goal needs Car2 through Car5
        // unlocked.
        if (PlayerPrefs.GetInt("TotalCoins") >= 10000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_COINS", 100.0f, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("Car2Unlock") == 1)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_FIRST_CAR", 100.0f, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("Car2Unlock") == 1 && PlayerPrefs.GetInt("Car3Unlock") == 1 && PlayerPrefs.GetInt("Car4Unlock") == 1 && PlayerPrefs.GetInt("Car5Unlock") == 1)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_ALL_CARS", 100.0f, (bool success) =>
            {
            });
        }
    }

    //Exit
    public void EXIT()
    {
        Application.Quit();
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
    }

    //MORE_COINS
    public void MORE_COINS()
    {
        // Setting the flag makes the next back press play MoreCoinsPanelUp instead of opening the
        // exit panel. PLAY also calls this method when a locked car cannot be afforded.
        moreCoinsPanel.PlayInFixedTime("MoreCoinsPanelDown");
        moreCoinsPanelDownAnimation = true;
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
    }

    //Setting
    public void SETTING()
    {
        // Setting the flag makes the next back press raise the settings panel first, even if the
        // more-coins panel is also down.
        settingPanel.PlayInFixedTime("SettingPanelDown");
        SettingPanelDownAnimation = true;
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
    }

    //More Games
    public void MORE_GAMES()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
    }

    //Achivement
    public void ACHIVEMENT()
    {
        // Shows the achievement list of whichever Social platform is active, the same one Update
        // reports progress to.
        Social.ShowAchievementsUI();
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
    }

    //ForPlayingGame
    public void PLAY()
    {
        // Only the first active car, in order from Car1 to Car5, is considered. Car1 always plays.
        // Car2 to Car5 cost 15000, 20000, 25000 and 30000 coins. If no car is active, only the
        // click sound happens.
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        if (Car1.activeInHierarchy)
        {
            car1Play = true;
            SceneManager.LoadScene("SelectLevel");
        }
        else if (Car2.activeInHierarchy)
        {
            // The buy branch needs enough coins and a car whose stored flag is 0. For example,
            // with 18000 coins Car2 leaves 3000 in TotalCoins, stores Car2Unlock as 1 and loads
            // SelectLevel. An owned car skips the charge in the next branch, and an unaffordable
            // locked car opens the coins panel instead.
            if (PlayerPrefs.GetInt("TotalCoins") >= 15000 && PlayerPrefs.GetInt("Car2Unlock") == 0)
            {
                #region purchasing_a_car_by_coins(Coded_manually)
                // The reduced balance is saved before the unlock flag, and both are saved before
                // the scene load.
                addCoin = PlayerPrefs.GetInt("TotalCoins") - 15000;
                PlayerPrefs.SetInt("TotalCoins", addCoin);

                //to confirm that car has been purchased
                car2Play = true;
                PlayerPrefs.SetInt("Car2Unlock", 1);
                car2UnlockImage.SetActive(false);

                //then Open game
                SceneManager.LoadScene("SelectLevel");
                #endregion
            }
            else if (PlayerPrefs.GetInt("Car2Unlock") == 1)
            {
                car2Play = true;
                car2UnlockImage.SetActive(false);
                SceneManager.LoadScene("SelectLevel");
            }
            else
            {
                MORE_COINS();
            }
        }
        else if (Car3.activeInHierarchy)
        {
            // Same pattern as Car2 at 20000 coins. Because the test is >=, a balance of exactly
            // 20000 buys the car and leaves 0.
            if (PlayerPrefs.GetInt("TotalCoins") >= 20000 && PlayerPrefs.GetInt("Car3Unlock") == 0)
            {
                #region purchasing_a_car_by_coins(Coded_manually)
                addCoin = PlayerPrefs.GetInt("TotalCoins") - 20000;
                PlayerPrefs.SetInt("TotalCoins", addCoin);

                //to confirm that car has been purchased
                car3Play = true;
                PlayerPrefs.SetInt("Car3Unlock", 1);
                car3UnlockImage.SetActive(false);

                //then Open game
                SceneManager.LoadScene("SelectLevel");
                #endregion
            }
            else if (PlayerPrefs.GetInt("Car3Unlock") == 1)
            {
                car3Play = true;
                car3UnlockImage.SetActive(false);
                SceneManager.LoadScene("SelectLevel");
            }
            else
            {
                MORE_COINS();
            }
        }
        else if (Car4.activeInHierarchy)
        {
            // Same pattern at 25000 coins. With 30000 coins, the purchase leaves 5000.
            if (PlayerPrefs.GetInt("TotalCoins") >= 25000 && PlayerPrefs.GetInt("Car4Unlock") == 0)
            {
                #region purchasing_a_car_by_coins(Coded_manually)
                addCoin = PlayerPrefs.GetInt("TotalCoins") - 25000;
                PlayerPrefs.SetInt("TotalCoins", addCoin);

                //to confirm that car has been purchased
                car4Play = true;
                PlayerPrefs.SetInt("Car4Unlock", 1);
                car4UnlockImage.SetActive(false);

                //then Open game
                SceneManager.LoadScene("SelectLevel");
                #endregion
            }
            else if (PlayerPrefs.GetInt("Car4Unlock") == 1)
            {
                car4Play = true;
                car4UnlockImage.SetActive(false);
                SceneManager.LoadScene("SelectLevel");
            }
            else
            {
                MORE_COINS();
            }
        }
        else if (Car5.activeInHierarchy)
        {
            // Same pattern at 30000 coins. A balance of 29999 falls through to MORE_COINS unless
            // Car5 is already owned.
            if (PlayerPrefs.GetInt("TotalCoins") >= 30000 && PlayerPrefs.GetInt("Car5Unlock") == 0)
            {
                #region purchasing_a_car_by_coins(Coded_manually)
                addCoin = PlayerPrefs.GetInt("TotalCoins") - 30000;
                PlayerPrefs.SetInt("TotalCoins", addCoin);

                //to confirm that car has been purchased
                car5Play = true;
                PlayerPrefs.SetInt("Car5Unlock", 1);
                car5UnlockImage.SetActive(false);

                //then Open game
                SceneManager.LoadScene("SelectLevel");
                #endregion
            }
            else if (PlayerPrefs.GetInt("Car5Unlock") == 1)
            {
                car5Play = true;
                car5UnlockImage.SetActive(false);
                SceneManager.LoadScene("SelectLevel");
            }
            else
            {
                MORE_COINS();
            }
        }
    }

    //Video_AD function from UnityAdsExample Script
    public void VIDEO_AD()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        // Makes the same call as FREE_COINS; only the button that triggers it differs.
        unityAdsExample.ShowRewardedAd();
    }

    //TiltShift&TouchControl
    public void TILT()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        // Both flags are written so they stay opposite for any scene that reads either one.
        Tilt = true;
        Touch = false;

        // The chosen option is tinted with Color32(58, 255, 51, 255) and the other is reset to
        // white, so the buttons always show the current mode.
        TiltImage.GetComponent<Image>().color = new Color32(58, 255, 51, 255);
        TouchImage.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
    }
    public void TOUCH()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        Tilt = false;
        Touch = true;

        TouchImage.GetComponent<Image>().color = new Color32(58, 255, 51, 255);
        TiltImage.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
    }

    /// <summary>
    /// Steps forward through the ring Car1, Car2, Car3, Car4, Car5 and back to Car1, activating
    /// exactly one car and its matching details while deactivating the rest. The else chain
    /// matters: with separate ifs, activating the next car would make the following test true and
    /// advance again in the same call. If no car is active, nothing changes.
    /// </summary>
    public void NEXT_CAR()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        if (Car1.activeInHierarchy)
        {
            Car1Details.SetActive(false);
            Car2Details.SetActive(true);
            Car3Details.SetActive(false);
            Car4Details.SetActive(false);
            Car5Details.SetActive(false);

            Car1.SetActive(false);
            Car2.SetActive(true);
            Car3.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(false);
        }
        else if (Car2.activeInHierarchy)
        {
            Car1Details.SetActive(false);
            Car2Details.SetActive(false);
            Car3Details.SetActive(true);
            Car4Details.SetActive(false);
            Car5Details.SetActive(false);

            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(true);
            Car4.SetActive(false);
            Car5.SetActive(false);
        }
        else if (Car3.activeInHierarchy)
        {
            Car1Details.SetActive(false);
            Car2Details.SetActive(false);
            Car3Details.SetActive(false);
            Car4Details.SetActive(true);
            Car5Details.SetActive(false);

            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(true);
            Car5.SetActive(false);
        }
        else if (Car4.activeInHierarchy)
        {
            Car1Details.SetActive(false);
            Car2Details.SetActive(false);
            Car3Details.SetActive(false);
            Car4Details.SetActive(false);
            Car5Details.SetActive(true);

            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(true);
        }
        else if (Car5.activeInHierarchy)
        {
            Car1Details.SetActive(true);
            Car2Details.SetActive(false);
            Car3Details.SetActive(false);
            Car4Details.SetActive(false);
            Car5Details.SetActive(false);

            Car1.SetActive(true);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(false);
        }
    }
    /// <summary>
    /// Mirror of NEXT_CAR in the other direction: Car1 wraps around to Car5, and each other car
    /// moves back by one.
    /// </summary>
    public void PREVIOUS_CAR()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        if (Car1.activeInHierarchy)
        {
            Car1Details.SetActive(false);
            Car2Details.SetActive(false);
            Car3Details.SetActive(false);
            Car4Details.SetActive(false);
            Car5Details.SetActive(true);

            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(true);
        }
        else if (Car2.activeInHierarchy)
        {
            Car1Details.SetActive(true);
            Car2Details.SetActive(false);
            Car3Details.SetActive(false);
            Car4Details.SetActive(false);
            Car5Details.SetActive(false);

            Car1.SetActive(true);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(false);
        }
        else if (Car3.activeInHierarchy)
        {
            Car1Details.SetActive(false);
            Car2Details.SetActive(true);
            Car3Details.SetActive(false);
            Car4Details.SetActive(false);
            Car5Details.SetActive(false);

            Car1.SetActive(false);
            Car2.SetActive(true);
            Car3.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(false);
        }
        else if (Car4.activeInHierarchy)
        {
            Car1Details.SetActive(false);
            Car2Details.SetActive(false);
            Car3Details.SetActive(true);
            Car4Details.SetActive(false);
            Car5Details.SetActive(false);

            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(true);
            Car4.SetActive(false);
            Car5.SetActive(false);
        }
        else if (Car5.activeInHierarchy)
        {
            Car1Details.SetActive(false);
            Car2Details.SetActive(false);
            Car3Details.SetActive(false);
            Car4Details.SetActive(true);
            Car5Details.SetActive(false);

            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(true);
            Car5.SetActive(false);
        }
    }

    //Exit_yes_no
    public void YES()
    {
        // Confirm button of the exit panel that Update's back-key handling opens when no other
        // panel is down.
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        Application.Quit();
    }
    public void NO()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        // Hides the exit panel without touching either panel flag, since the exit panel only opens
        // when both flags are false.
        ExitPanel.SetActive(false);
    }

    //InApp Button
    public void FREE_COINS()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        // Shares the rewarded ad with VIDEO_AD, so both buttons behave the same.
        unityAdsExample.ShowRewardedAd();
    }

    public void SOME_COINS()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        // Purchaser.Instance is a shared instance outside this class. Each pack button maps to one
        // purchase method, and this class changes TotalCoins only in PLAY.
        Purchaser.Instance.Buy5000Coins();
    }

    public void BRONZE_PACK()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        Purchaser.Instance.Buy10000Coins();
    }
    public void SILVER_PACK()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        Purchaser.Instance.Buy35000Coins();
    }
    public void GOLD_PACK()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        Purchaser.Instance.Buy100000Coins();
    }

    public void Car2Unlock()//unuseful
    {
    }

    public void Car3Unlock()//unuseful
    {
    }

    public void Car4Unlock()//unuseful
    {
    }

    public void Car5Unlock()//unuseful
    {
    }
}
