/*
 * Runs one race level inside a car's level scene. Start reads the static level flags to activate
 * one level object and set its trophy value. Update drives a one-second clock through the
 * WaitAndActive1 coroutine, refreshes the HUD and volumes, and hides the driving controls once the
 * race ends. Button handlers pause, resume, restart or leave the scene, open the upgrade panel,
 * and start ads or Purchaser coin purchases. NEXTLEVEL moves the static level flags one step
 * forward, pays a one-time coin reward through PlayerPrefs, and reloads the car's scene so Start
 * picks up the new level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// One object per level, _Level1 to _Level20. Start activates the one whose flag is set, and
    /// NEXTLEVEL later finds the current level by which of them is active in the hierarchy. The
    /// clock stops while LevelComplete or GameOverPanel is active.
    /// </summary>
    public GameObject _Level1, _Level2, _Level3, _Level4, _Level5, _Level6, _Level7, _Level8, _Level9, _Level10, _Level11, _Level12, _Level13, _Level14, _Level15, _Level16, _Level17, _Level18, _Level19, _Level20, LevelComplete, GameOverPanel, UpgradePanel, PausePanel;

    /// <summary>
    /// Holds the new coin total in NEXTLEVEL between reading and writing TotalCoins.
    /// </summary>
    int addCoins;
    
    public Text TimerClockText;

    /// <summary>
    /// Elapsed race seconds, raised by one per tick in Update. Being static it survives scene
    /// reloads, so Start sets it back to 0.
    /// </summary>
    public static float TimerClockValue = 0;

    /// <summary>
    /// Tick flag: WaitAndActive1 sets it true, and Update consumes it by clearing it, adding one to
    /// the clock and starting the next wait.
    /// </summary>
    public static bool Timer;
    
    public Text SpeedoMeterText;

    public Text TrophyText;

    /// <summary>
    /// Trophy figure chosen per level in Start, for example 15 for level 1 or 50 for level 20, and
    /// shown each frame in TrophyText.
    /// </summary>
    public static float TrophyValue;

    /// <summary>
    /// Raised by WaitAndActive1 together with Timer, but Update only consumes it while
    /// TimerClockValue is below zero.
    /// </summary>
    public static bool StarTimer;
    public static float StarTimerClockValue;

    /// <summary>
    /// Update copies the SelectCarManager slider values onto the AudioSource volumes of these
    /// objects; ButtonClickAudioSource is instantiated on each button press.
    /// </summary>
    public GameObject MusicVolumeAudioSource, SoundFxVolumeAudioSource, ButtonClickAudioSource;

    /// <summary>
    /// On-screen driving controls and the pause button, all hidden by Update once GameOver or
    /// LevelCompleted reports that the race is over.
    /// </summary>
    public GameObject gas, brake, right, left, pauseButton;

    Animator upgradePanel;
    /// <summary>
    /// Records that UPGRADE played the panel down, so Escape in Update plays it back up only once.
    /// </summary>
    bool upgradePanelDownAnimation;

    private int addCoin;

    RCCCarControllerV2 rCCCarControllerV2;
    RCCCarCamera rCCCarCamera;

    /// <summary>
    /// Set true by SKIP_LEVEL just before the rewarded ad is shown; it is static, so it persists
    /// across scene loads.
    /// </summary>
    public static bool skipLevel;

    /// <summary>
    /// Ad helper owned by this instance; Update polls its skipLevelVideo flag to advance the level.
    /// </summary>
    UnityAdsExample unityAdsExample = new UnityAdsExample();

    #region LIFECYCLE

    /// <summary>
    /// FindObjectOfType caches the car controller and the camera, so both must exist in the scene
    /// or later uses of them throw. Nothing counts until WaitAndActive1 sets Timer one second after
    /// this runs.
    /// </summary>
    void Start ()
    {
        rCCCarControllerV2 = FindObjectOfType<RCCCarControllerV2>();

        rCCCarCamera = FindObjectOfType<RCCCarCamera>();

        TimerClockValue = 0;
        Timer = false;
        StartCoroutine(WaitAndActive1(1f));

        Instantiate(MusicVolumeAudioSource, MusicVolumeAudioSource.transform.position, MusicVolumeAudioSource.transform.rotation);
        Instantiate(SoundFxVolumeAudioSource, SoundFxVolumeAudioSource.transform.position, SoundFxVolumeAudioSource.transform.rotation);

        // Hidden until the first tick, when Update shows it because Timer has turned true.
        pauseButton.SetActive(false);

        // UPGRADE and the Escape handling in Update drive the panel through this Animator, so
        // UpgradePanel must carry one.
        upgradePanel = UpgradePanel.GetComponent<Animator>();

        // Each flag is tested on its own rather than with else-if. If several flags were set,
        // every matching level object would be activated and the last match's TrophyValue would
        // stand. Levels 1 and 13 also set the camera height to 6.
        if(SelectLevelManager.Level1_Play == true)
        {
            TrophyValue = 15;
            _Level1.SetActive(true);
            rCCCarCamera.height = 6;
        }
        if(SelectLevelManager.Level2_Play == true){
            TrophyValue = 15;
            _Level2.SetActive(true);
        }
        if(SelectLevelManager.Level3_Play == true){
            TrophyValue = 20;
            _Level3.SetActive(true);
        }
        if(SelectLevelManager.Level4_Play == true){
            TrophyValue = 30;
            _Level4.SetActive(true);
        }
        if(SelectLevelManager.Level5_Play == true){
            TrophyValue = 30;
            _Level5.SetActive(true);
        }
        if(SelectLevelManager.Level6_Play == true){
            TrophyValue = 25;
            _Level6.SetActive(true);
        }
        if(SelectLevelManager.Level7_Play == true){
            TrophyValue = 30;
            _Level7.SetActive(true);
        }
        if(SelectLevelManager.Level8_Play == true){
            TrophyValue = 25;
            _Level8.SetActive(true);
        }
        if(SelectLevelManager.Level9_Play == true){
            TrophyValue = 25;
            _Level9.SetActive(true);
        }
        if(SelectLevelManager.Level10_Play == true){
            TrophyValue = 30;
            _Level10.SetActive(true);
        }
        if(SelectLevelManager.Level11_Play == true){
            TrophyValue = 30;
            _Level11.SetActive(true);
        }
        if(SelectLevelManager.Level12_Play == true){
            TrophyValue = 45;
            _Level12.SetActive(true);
        }
        if(SelectLevelManager.Level13_Play == true){
            TrophyValue = 45;
            _Level13.SetActive(true);
            rCCCarCamera.height = 6;
        }
        if(SelectLevelManager.Level14_Play == true){
            TrophyValue = 45;
            _Level14.SetActive(true);
        }
        if(SelectLevelManager.Level15_Play == true){
            TrophyValue = 30;
            _Level15.SetActive(true);
        }
        if(SelectLevelManager.Level16_Play == true){
            TrophyValue = 30;
            _Level16.SetActive(true);
        }
        if(SelectLevelManager.Level17_Play == true){
            TrophyValue = 30;
            _Level17.SetActive(true);
        }
        if(SelectLevelManager.Level18_Play == true){
            TrophyValue = 30;
            _Level18.SetActive(true);
        }
        if(SelectLevelManager.Level19_Play == true){
            TrophyValue = 45;
            _Level19.SetActive(true);
        }
        if(SelectLevelManager.Level20_Play == true){
            TrophyValue = 50;
            _Level20.SetActive(true);
        }
    }

    void Update()
    {
        if(Timer == true)
        {
            pauseButton.SetActive(true);
        }

        // Escape closes the upgrade panel only if UPGRADE opened it. Clearing the flag means a
        // second Escape does nothing until UPGRADE runs again.
        if(Input.GetKeyDown(KeyCode.Escape) && upgradePanelDownAnimation == true)
        {
            upgradePanel.PlayInFixedTime("UpgradePanelUp");
            upgradePanelDownAnimation = false;
        }

        // Clearing Timer and restarting the one-second wait makes the clock rise by one per
        // second, reading 3 about three seconds after Start. It freezes when either end panel
        // appears, because no new wait is started.
        if(TimerClockValue >= 0 && Timer == true && LevelComplete.activeInHierarchy == false && GameOverPanel.activeInHierarchy == false)
        {
            Timer = false;
            TimerClockValue += 1;
            StartCoroutine(WaitAndActive1(1f));
        }

        // Lowers StarTimerClockValue by one per tick only while the main clock is negative, and
        // starts a separate wait of its own.
        if(TimerClockValue < 0 && StarTimer == true)
        {
            StarTimer = false;
            StarTimerClockValue -= 1;
            StartCoroutine(WaitAndActive1(1f));
        }

        // The "F" format prints two decimals in the current culture, so a clock of 12 shows as
        // 12.00.
        TimerClockText.text = "" + TimerClockValue.ToString("F");

        TrophyText.text = "" + TrophyValue.ToString("F");

        // Volumes are read again from SelectCarManager's static slider values every frame, so
        // slider changes apply at once.
        MusicVolumeAudioSource.GetComponent<AudioSource>().volume = SelectCarManager.MusicVolumeSliderValue;
        SoundFxVolumeAudioSource.GetComponent<AudioSource>().volume = SelectCarManager.SoundFxVolumeSliderValue;
        AudioListener.volume = SelectCarManager.MasterVolumeSliderValue;

        // This runs after the pause button is shown above. On every frame after either race-end
        // flag is set, it hides the controls and that button again.
        if(GameOver.gameOverValue || LevelCompleted.LevelCompleteValue)
        {
            gas.SetActive(false);
            brake.SetActive(false);
            right.SetActive(false);
            left.SetActive(false);
            pauseButton.SetActive(false);
        }

        // Reports the top-speed achievement as fully complete on every frame the speed is 150 or
        // more; the callback ignores the success value.
        if(rCCCarControllerV2.speed >= 150)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_TOP_SPEED", 100, (bool success) => {
 
        });
        }

        // Holds the camera height at 6 every frame for levels 12 to 14, in addition to what Start
        // sets for levels 1 and 13.
        if(SelectLevelManager.Level12_Play == true || SelectLevelManager.Level13_Play == true || SelectLevelManager.Level14_Play == true)
        {
            rCCCarCamera.height = 6;
        }

        // LoadScene completes after the current frame, so the flag reset after NEXTLEVEL still
        // runs.
        if (unityAdsExample.skipLevelVideo == true)
        {
            NEXTLEVEL();
            unityAdsExample.skipLevelVideo = false;
        }
    }

    #endregion LIFECYCLE

    #region BUTTON CALLBACKS

    /// <summary>
    /// A time scale of 0 also stalls WaitAndActive1's scaled-time wait, so the clock stops while
    /// the game is paused. All audio is paused as well.
    /// </summary>
    public void PAUSE()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Time.timeScale = 0f;
        PausePanel.SetActive(true);
        pauseButton.SetActive(false);
        unityAdsExample.ShowAd();
        
        AudioListener.pause = true;
    }

    /// <summary>
    /// Undoes PAUSE: time scale 1 lets physics and the clock's wait resume, and audio is unpaused.
    /// </summary>
    public void PLAY()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Time.timeScale = 1f;
        PausePanel.SetActive(false);
        pauseButton.SetActive(true);
        AudioListener.pause = false;
    }

    /// <summary>
    /// Time.timeScale and AudioListener.pause are global and outlive the scene, so both are reset
    /// here. Otherwise a scene left from the pause menu would start frozen and silent.
    /// </summary>
    public void HOME()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Time.timeScale = 1f;
        SceneManager.LoadScene("SelectCarScene");
        PausePanel.SetActive(false);
        pauseButton.SetActive(true);
        AudioListener.pause = false;
    }

    /// <summary>
    /// Slides the upgrade panel in and marks it open so Escape can close it; the time scale is left
    /// unchanged.
    /// </summary>
    public void UPGRADE()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        upgradePanel.PlayInFixedTime("UpgradePanelDown");
        upgradePanelDownAnimation = true;
        AudioListener.pause = false;
    }

    /// <summary>
    /// Reloads the selected car's scene without changing the level flags, so Start reactivates the
    /// same level with the clock at 0. The first car flag set, checked from 1 to 5, picks the
    /// scene. If no flag is set, no scene loads.
    /// </summary>
    public void RESTART()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Time.timeScale = 1f;
        GameOverPanel.SetActive(false);
        PausePanel.SetActive(false);
        pauseButton.SetActive(true);

        if(SelectCarManager.car1Play == true)
        {
            SceneManager.LoadScene("Car1_Level");
        }
        else if(SelectCarManager.car2Play == true)
        {
            SceneManager.LoadScene("Car2_Level");
        }
        else if(SelectCarManager.car3Play == true)
        {
            SceneManager.LoadScene("Car3_Level");
        }
        else if(SelectCarManager.car4Play == true)
        {
            SceneManager.LoadScene("Car4_Level");
        }
        else if(SelectCarManager.car5Play == true)
        {
            SceneManager.LoadScene("Car5_Level");
        }

        AudioListener.pause = false;
    }

    /// <summary>
    /// The level advances only later, when Update sees the ad helper's skipLevelVideo flag and
    /// calls NEXTLEVEL.
    /// </summary>
    public void SKIP_LEVEL()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        skipLevel = true;

        unityAdsExample.ShowRewardedAd();
        
    }

    /// <summary>
    /// The current level is the first of _Level1 to _Level20 that is active. Its flag is cleared
    /// and the next level's flag is set. If no level object is active, no flags change and only the
    /// scene reload happens.
    /// </summary>
    public void NEXTLEVEL()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        LevelComplete.SetActive(false);
        pauseButton.SetActive(true);

        if(_Level1.activeInHierarchy)
        {
            SelectLevelManager.Level1_Play = false;
            SelectLevelManager.Level2_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level1Complete") == 0)
            {
                // GetInt returns 0 for a missing key, so the 500-coin reward is paid only the
                // first time. For example, TotalCoins 1200 becomes 1700 and Level1Complete becomes
                // 1, and a later finish of level 1 changes nothing. Every level below repeats this
                // with its own key.
                PlayerPrefs.SetInt("Level1Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }
        else if(_Level2.activeInHierarchy == true)
        {
            SelectLevelManager.Level2_Play = false;
            SelectLevelManager.Level3_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level2Complete") == 0)
            {
                PlayerPrefs.SetInt("Level2Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level3.activeInHierarchy == true)
        {
            SelectLevelManager.Level3_Play = false;
            SelectLevelManager.Level4_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level3Complete") == 0)
            {
                PlayerPrefs.SetInt("Level3Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level4.activeInHierarchy == true)
        {
            SelectLevelManager.Level4_Play = false;
            SelectLevelManager.Level5_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level4Complete") == 0)
            {
                PlayerPrefs.SetInt("Level4Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level5.activeInHierarchy == true)
        {
            SelectLevelManager.Level5_Play = false;
            SelectLevelManager.Level6_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level5Complete") == 0)
            {
                PlayerPrefs.SetInt("Level5Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level6.activeInHierarchy == true)
        {
            SelectLevelManager.Level6_Play = false;
            SelectLevelManager.Level7_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level6Complete") == 0)
            {
                PlayerPrefs.SetInt("Level6Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level7.activeInHierarchy == true)
        {
            SelectLevelManager.Level7_Play = false;
            SelectLevelManager.Level8_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level7Complete") == 0)
            {
                PlayerPrefs.SetInt("Level7Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level8.activeInHierarchy == true)
        {
            SelectLevelManager.Level8_Play = false;
            SelectLevelManager.Level9_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level8Complete") == 0)
            {
                PlayerPrefs.SetInt("Level8Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level9.activeInHierarchy == true)
        {
            SelectLevelManager.Level9_Play = false;
            SelectLevelManager.Level10_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level9Complete") == 0)
            {
                PlayerPrefs.SetInt("Level9Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level10.activeInHierarchy == true)
        {
            SelectLevelManager.Level10_Play = false;
            SelectLevelManager.Level11_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level10Complete") == 0)
            {
                PlayerPrefs.SetInt("Level10Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level11.activeInHierarchy == true)
        {
            SelectLevelManager.Level11_Play = false;
            SelectLevelManager.Level12_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level11Complete") == 0)
            {
                PlayerPrefs.SetInt("Level11Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level12.activeInHierarchy == true)
        {
            SelectLevelManager.Level12_Play = false;
            SelectLevelManager.Level13_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level12Complete") == 0)
            {
                PlayerPrefs.SetInt("Level12Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level13.activeInHierarchy == true)
        {
            SelectLevelManager.Level13_Play = false;
            SelectLevelManager.Level14_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level13Complete") == 0)
            {
                PlayerPrefs.SetInt("Level13Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level14.activeInHierarchy == true)
        {
            SelectLevelManager.Level14_Play = false;
            SelectLevelManager.Level15_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level14Complete") == 0)
            {
                PlayerPrefs.SetInt("Level14Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }
        
        else if(_Level15.activeInHierarchy == true)
        {
            SelectLevelManager.Level15_Play = false;
            SelectLevelManager.Level16_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level15Complete") == 0)
            {
                PlayerPrefs.SetInt("Level15Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level16.activeInHierarchy == true)
        {
            SelectLevelManager.Level16_Play = false;
            SelectLevelManager.Level17_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level16Complete") == 0)
            {
                PlayerPrefs.SetInt("Level16Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level17.activeInHierarchy == true)
        {
            SelectLevelManager.Level17_Play = false;
            SelectLevelManager.Level18_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level17Complete") == 0)
            {
                PlayerPrefs.SetInt("Level17Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level18.activeInHierarchy == true)
        {
            SelectLevelManager.Level18_Play = false;
            SelectLevelManager.Level19_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level18Complete") == 0)
            {
                PlayerPrefs.SetInt("Level18Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level19.activeInHierarchy == true)
        {
            SelectLevelManager.Level19_Play = false;
            SelectLevelManager.Level20_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level19Complete") == 0)
            {
                PlayerPrefs.SetInt("Level19Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        else if(_Level20.activeInHierarchy == true)
        {
            SelectLevelManager.Level20_Play = false;
            // Finishing level 20 sends the flags back to level 1.
            SelectLevelManager.Level1_Play = true;

            //LEVEL COMPLETE COIN UPDATE
            if(PlayerPrefs.GetInt("Level20Complete") == 0)
            {
                PlayerPrefs.SetInt("Level20Complete", 1);
                addCoins = PlayerPrefs.GetInt("TotalCoins") + 500;
                PlayerPrefs.SetInt("TotalCoins", addCoins);
            }
        }

        // Reloading reruns Start, which activates the level whose flag was just set. The first car
        // flag set, checked from 1 to 5, picks the scene.
        if(SelectCarManager.car1Play == true)
        {
            SceneManager.LoadScene("Car1_Level");
        }
        else if(SelectCarManager.car2Play == true)
        {
            SceneManager.LoadScene("Car2_Level");
        }
        else if(SelectCarManager.car3Play == true)
        {
            SceneManager.LoadScene("Car3_Level");
        }
        else if(SelectCarManager.car4Play == true)
        {
            SceneManager.LoadScene("Car4_Level");
        }
        else if(SelectCarManager.car5Play == true)
        {
            SceneManager.LoadScene("Car5_Level");
        }
    }

    /// <summary>
    /// Waits one second of scaled time, so it stalls while Time.timeScale is 0, then raises both
    /// tick flags for Update.
    /// </summary>
    IEnumerator WaitAndActive1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Timer = true;
        StarTimer = true;
    }

    #endregion

    /// <summary>
    /// Shows a rewarded ad without setting skipLevel, unlike SKIP_LEVEL.
    /// </summary>
    public void FREE_COINS()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        unityAdsExample.ShowRewardedAd();
    }

    /// <summary>
    /// Starts the "some_coins" purchase, and Purchaser.ProcessPurchase adds 5000 to TotalCoins when
    /// it completes. Purchaser.Instance is set in Purchaser's Awake, so a Purchaser must be in the
    /// scene.
    /// </summary>
    public void SOME_COINS()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Purchaser.Instance.Buy5000Coins();
    }

    /// <summary>
    /// Buys "bronze_pack", which ProcessPurchase credits as 10000 coins.
    /// </summary>
    public void BRONZE_PACK()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Purchaser.Instance.Buy10000Coins();
    }

    /// <summary>
    /// Buys "silver_pack", which ProcessPurchase credits as 35000 coins.
    /// </summary>
    public void SILVER_PACK()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Purchaser.Instance.Buy35000Coins();
    }

    /// <summary>
    /// Buys "gold_pack", which ProcessPurchase credits as 100000 coins.
    /// </summary>
    public void GOLD_PACK()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Purchaser.Instance.Buy100000Coins();
    }
}
