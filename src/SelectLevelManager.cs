/*
 * Runs a level-select screen driven by PlayerPrefs and by the scale of twenty level buttons. Awake
 * hides each lock overlay for levels 2 to 20 whose "LevelNUnlock" key is 1. Start spawns the music
 * and effects audio prefabs and lights up to three stars per level from its "LevelNStarValue" key.
 * Each frame, Update copies the master volume from SelectCarManager and turns each button's x
 * scale into the static LevelN_Play flag and the button's interactable state. PLAY combines those
 * flags with SelectCarManager's car flags to pick a scene, while the other handlers play a click
 * and then go back, open a store page, share text or request an ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectLevelManager : MonoBehaviour
{
    /// <summary>
    /// Loading overlay. PLAY switches it on just before each scene request, and nothing here
    /// switches it off; a non-additive LoadScene unloads this scene, overlay included, once the new
    /// scene is in place.
    /// </summary>
    public GameObject LoadingScree;

    /// <summary>
    /// Buttons for levels 1 to 20. Update reads each one's local x scale every frame, and a level
    /// counts as chosen only while that scale is at least 1.5, so whatever scales a button up is
    /// what selects its level.
    /// </summary>
    public Button Level1_Button;
    public Button Level2_Button;
    public Button Level3_Button;
    public Button Level4_Button;
    public Button Level5_Button;
    public Button Level6_Button;
    public Button Level7_Button;
    public Button Level8_Button;
    public Button Level9_Button;
    public Button Level10_Button;
    public Button Level11_Button;
    public Button Level12_Button;
    public Button Level13_Button;
    public Button Level14_Button;
    public Button Level15_Button;
    public Button Level16_Button;
    public Button Level17_Button;
    public Button Level18_Button;
    public Button Level19_Button;
    public Button Level20_Button;

    /// <summary>
    /// Per-level selection flags, rewritten every frame by Update from the matching button's scale.
    /// As static fields they belong to the class rather than to this component, so they keep their
    /// last value after PLAY's LoadScene destroys this object, and any script can read them without
    /// a reference.
    /// </summary>
    public static bool Level1_Play = false;
    public static bool Level2_Play = false;
    public static bool Level3_Play = false;
    public static bool Level4_Play = false;
    public static bool Level5_Play = false;
    public static bool Level6_Play = false;
    public static bool Level7_Play = false;
    public static bool Level8_Play = false;
    public static bool Level9_Play = false;
    public static bool Level10_Play = false;
    public static bool Level11_Play = false;
    public static bool Level12_Play = false;
    public static bool Level13_Play = false;
    public static bool Level14_Play = false;
    public static bool Level15_Play = false;
    public static bool Level16_Play = false;
    public static bool Level17_Play = false;
    public static bool Level18_Play = false;
    public static bool Level19_Play = false;
    public static bool Level20_Play = false;

    /// <summary>
    /// Filled-star objects, three per level. Start only ever activates them, so any left active in
    /// the scene stay shown whatever the saved value is. For a saved value k between 1 and 3, stars
    /// 1 through k are switched on.
    /// </summary>
    public GameObject Level1Star1Fill;
    public GameObject Level1Star2Fill;
    public GameObject Level1Star3Fill;

    public GameObject Level2Star1Fill;
    public GameObject Level2Star2Fill;
    public GameObject Level2Star3Fill;

    public GameObject Level3Star1Fill;
    public GameObject Level3Star2Fill;
    public GameObject Level3Star3Fill;

    public GameObject Level4Star1Fill;
    public GameObject Level4Star2Fill;
    public GameObject Level4Star3Fill;

    public GameObject Level5Star1Fill;
    public GameObject Level5Star2Fill;
    public GameObject Level5Star3Fill;

    public GameObject Level6Star1Fill;
    public GameObject Level6Star2Fill;
    public GameObject Level6Star3Fill;

    public GameObject Level7Star1Fill;
    public GameObject Level7Star2Fill;
    public GameObject Level7Star3Fill;

    public GameObject Level8Star1Fill;
    public GameObject Level8Star2Fill;
    public GameObject Level8Star3Fill;

    public GameObject Level9Star1Fill;
    public GameObject Level9Star2Fill;
    public GameObject Level9Star3Fill;

    public GameObject Level10Star1Fill;
    public GameObject Level10Star2Fill;
    public GameObject Level10Star3Fill;

    public GameObject Level11Star1Fill;
    public GameObject Level11Star2Fill;
    public GameObject Level11Star3Fill;

    public GameObject Level12Star1Fill;
    public GameObject Level12Star2Fill;
    public GameObject Level12Star3Fill;

    public GameObject Level13Star1Fill;
    public GameObject Level13Star2Fill;
    public GameObject Level13Star3Fill;

    public GameObject Level14Star1Fill;
    public GameObject Level14Star2Fill;
    public GameObject Level14Star3Fill;

    public GameObject Level15Star1Fill;
    public GameObject Level15Star2Fill;
    public GameObject Level15Star3Fill;

    public GameObject Level16Star1Fill;
    public GameObject Level16Star2Fill;
    public GameObject Level16Star3Fill;

    public GameObject Level17Star1Fill;
    public GameObject Level17Star2Fill;
    public GameObject Level17Star3Fill;

    public GameObject Level18Star1Fill;
    public GameObject Level18Star2Fill;
    public GameObject Level18Star3Fill;

    public GameObject Level19Star1Fill;
    public GameObject Level19Star2Fill;
    public GameObject Level19Star3Fill;

    public GameObject Level20Star1Fill;
    public GameObject Level20Star2Fill;
    public GameObject Level20Star3Fill;

    /// <summary>
    /// Prefab references rather than scene objects: every use goes through Instantiate and adds a
    /// new copy at this object's position and rotation. Music and effects copies are made once per
    /// Start and a click copy once per handler call, and this class never destroys any of them.
    /// </summary>
    public GameObject MusicVolumeAudioSource;
    public GameObject SoundFxVolumeAudioSource;
    public GameObject ButtonClickAudioSource;

    public static bool Car1Play;

    /// <summary>
    /// Padlock overlays for levels 2 to 20. Level 1 has none, which matches PLAY, since PLAY checks
    /// no unlock key for it. Awake hides an overlay once the level's "LevelNUnlock" key reads 1.
    /// </summary>
    public GameObject LockImageLeve2;
    public GameObject LockImageLeve3;
    public GameObject LockImageLeve4;
    public GameObject LockImageLeve5;
    public GameObject LockImageLeve6;
    public GameObject LockImageLeve7;
    public GameObject LockImageLeve8;
    public GameObject LockImageLeve9;
    public GameObject LockImageLeve10;
    public GameObject LockImageLeve11;
    public GameObject LockImageLeve12;
    public GameObject LockImageLeve13;
    public GameObject LockImageLeve14;
    public GameObject LockImageLeve15;
    public GameObject LockImageLeve16;
    public GameObject LockImageLeve17;
    public GameObject LockImageLeve18;
    public GameObject LockImageLeve19;
    public GameObject LockImageLeve20;

    /// <summary>
    /// Text for the Android send intent built by SHARE and FACEBOOK: subject fills the subject
    /// extra and body fills the text extra.
    /// </summary>
    string subject = "WORD-O-MAZE";
    string body = "https://play.google.com/store/apps/developer?id=Sample+Studio";

    /// <summary>
    /// Created by the field initializer when this component is created; COINS_500 is its only user
    /// in this class.
    /// </summary>
    UnityAdsExample unityAdsExample = new UnityAdsExample();

    /// <summary>
    /// Awake runs before Start and before the first frame is drawn, so a lock is never shown in the
    /// wrong state. PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a fresh
    /// install every overlay stays visible; any value other than exactly 1, such as 2, keeps it
    /// visible too.
    /// </summary>
    void Awake()
    {
        // Each level reads only its own key, so unlocking is not cumulative here: a saved 1 for
        // level 5 hides its lock even if level 3's key is still 0.
        if(PlayerPrefs.GetInt("Level2Unlock") == 1)
        {
            LockImageLeve2.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level3Unlock") == 1)
        {
            LockImageLeve3.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level4Unlock") == 1)
        {
            LockImageLeve4.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level5Unlock") == 1)
        {
            LockImageLeve5.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level6Unlock") == 1)
        {
            LockImageLeve6.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level7Unlock") == 1)
        {
            LockImageLeve7.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level8Unlock") == 1)
        {
            LockImageLeve8.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level9Unlock") == 1)
        {
            LockImageLeve9.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level10Unlock") == 1)
        {
            LockImageLeve10.SetActive(false);
        }
        // Overlays are only ever hidden, never shown again, and Awake runs once per instance. A
        // key changed while this scene is open therefore takes effect only the next time the scene
        // loads.
        if(PlayerPrefs.GetInt("Level11Unlock") == 1)
        {
            LockImageLeve11.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level12Unlock") == 1)
        {
            LockImageLeve12.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level13Unlock") == 1)
        {
            LockImageLeve13.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level14Unlock") == 1)
        {
            LockImageLeve14.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level15Unlock") == 1)
        {
            LockImageLeve15.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level16Unlock") == 1)
        {
            LockImageLeve16.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level17Unlock") == 1)
        {
            LockImageLeve17.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level18Unlock") == 1)
        {
            LockImageLeve18.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Level19Unlock") == 1)
        {
            LockImageLeve19.SetActive(false);
        }
        // The last key checked is level 20's. Adding a level means adding a key check and a lock
        // field here, a star block in Start, a button block in Update and a branch per car in
        // PLAY.
        if(PlayerPrefs.GetInt("Level20Unlock") == 1)
        {
            LockImageLeve20.SetActive(false);
        }

    }
    /// <summary>
    /// Runs once after the Awake calls of the scene's objects, before this component's first
    /// Update. It spawns the audio sources first, then restores the star display.
    /// </summary>
    void Start()
    {
        // New music and effects sources are spawned at the root of the hierarchy each time this
        // scene opens, because Instantiate is given no parent.
        Instantiate(MusicVolumeAudioSource, transform.position, transform.rotation);
        Instantiate(SoundFxVolumeAudioSource, transform.position, transform.rotation);

        // LEVEL 01
        if(PlayerPrefs.GetInt("Level1StarValue") == 1)
        {
            // Three exclusive branches, one per saved value, each switching on every star up to
            // its count: a value of 2 enters only the second branch and lights stars 1 and 2. A
            // missing key reads 0 and, like any value above 3 or below 1, matches no branch, so
            // the stars keep whatever state the scene gave them.
            Level1Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level1StarValue") == 2)
        {
            Level1Star1Fill.SetActive(true);
            Level1Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level1StarValue") == 3)
        {
            Level1Star1Fill.SetActive(true);
            Level1Star2Fill.SetActive(true);
            // Three is the highest count handled; a saved 4 would light nothing rather than three
            // stars.
            Level1Star3Fill.SetActive(true);
        }

        // LEVEL 02
        if(PlayerPrefs.GetInt("Level2StarValue") == 1)
        {
            // Level 2 repeats the rule with its own key, "Level2StarValue". The key is read up to
            // three times per level, and each read returns the same saved value.
            Level2Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level2StarValue") == 2)
        {
            Level2Star1Fill.SetActive(true);
            Level2Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level2StarValue") == 3)
        {
            Level2Star1Fill.SetActive(true);
            Level2Star2Fill.SetActive(true);
            Level2Star3Fill.SetActive(true);
        }

        // LEVEL 03
        if(PlayerPrefs.GetInt("Level3StarValue") == 1)
        {
            Level3Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level3StarValue") == 2)
        {
            Level3Star1Fill.SetActive(true);
            Level3Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level3StarValue") == 3)
        {
            Level3Star1Fill.SetActive(true);
            Level3Star2Fill.SetActive(true);
            Level3Star3Fill.SetActive(true);
        }

        // LEVEL 04
        if(PlayerPrefs.GetInt("Level4StarValue") == 1)
        {
            Level4Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level4StarValue") == 2)
        {
            Level4Star1Fill.SetActive(true);
            Level4Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level4StarValue") == 3)
        {
            Level4Star1Fill.SetActive(true);
            Level4Star2Fill.SetActive(true);
            Level4Star3Fill.SetActive(true);
        }

        // LEVEL 05
        if(PlayerPrefs.GetInt("Level5StarValue") == 1)
        {
            Level5Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level5StarValue") == 2)
        {
            Level5Star1Fill.SetActive(true);
            Level5Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level5StarValue") == 3)
        {
            Level5Star1Fill.SetActive(true);
            Level5Star2Fill.SetActive(true);
            Level5Star3Fill.SetActive(true);
        }

        // LEVEL 06
        if(PlayerPrefs.GetInt("Level6StarValue") == 1)
        {
            // Level 6 example: a saved 1 lights only Level6Star1Fill, and stars 2 and 3 keep their
            // scene state.
            Level6Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level6StarValue") == 2)
        {
            Level6Star1Fill.SetActive(true);
            Level6Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level6StarValue") == 3)
        {
            Level6Star1Fill.SetActive(true);
            Level6Star2Fill.SetActive(true);
            Level6Star3Fill.SetActive(true);
        }

        // LEVEL 07
        if(PlayerPrefs.GetInt("Level7StarValue") == 1)
        {
            Level7Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level7StarValue") == 2)
        {
            Level7Star1Fill.SetActive(true);
            Level7Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level7StarValue") == 3)
        {
            Level7Star1Fill.SetActive(true);
            Level7Star2Fill.SetActive(true);
            Level7Star3Fill.SetActive(true);
        }

        // LEVEL 08
        if(PlayerPrefs.GetInt("Level8StarValue") == 1)
        {
            Level8Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level8StarValue") == 2)
        {
            Level8Star1Fill.SetActive(true);
            Level8Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level8StarValue") == 3)
        {
            Level8Star1Fill.SetActive(true);
            Level8Star2Fill.SetActive(true);
            Level8Star3Fill.SetActive(true);
        }

        // LEVEL 09
        if(PlayerPrefs.GetInt("Level9StarValue") == 1)
        {
            Level9Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level9StarValue") == 2)
        {
            Level9Star1Fill.SetActive(true);
            Level9Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level9StarValue") == 3)
        {
            Level9Star1Fill.SetActive(true);
            Level9Star2Fill.SetActive(true);
            Level9Star3Fill.SetActive(true);
        }

        // LEVEL 10
        if(PlayerPrefs.GetInt("Level10StarValue") == 1)
        {
            // From level 10 on, the keys carry two digits with no zero padding, as in
            // "Level10StarValue", unlike the "LEVEL 01" section labels.
            Level10Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level10StarValue") == 2)
        {
            Level10Star1Fill.SetActive(true);
            Level10Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level10StarValue") == 3)
        {
            Level10Star1Fill.SetActive(true);
            Level10Star2Fill.SetActive(true);
            Level10Star3Fill.SetActive(true);
        }

        // LEVEL 11
        if(PlayerPrefs.GetInt("Level11StarValue") == 1)
        {
            Level11Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level11StarValue") == 2)
        {
            Level11Star1Fill.SetActive(true);
            Level11Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level11StarValue") == 3)
        {
            Level11Star1Fill.SetActive(true);
            Level11Star2Fill.SetActive(true);
            Level11Star3Fill.SetActive(true);
        }

        // LEVEL 12
        if(PlayerPrefs.GetInt("Level12StarValue") == 1)
        {
            Level12Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level12StarValue") == 2)
        {
            Level12Star1Fill.SetActive(true);
            Level12Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level12StarValue") == 3)
        {
            Level12Star1Fill.SetActive(true);
            Level12Star2Fill.SetActive(true);
            Level12Star3Fill.SetActive(true);
        }

        // LEVEL 13
        if(PlayerPrefs.GetInt("Level13StarValue") == 1)
        {
            Level13Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level13StarValue") == 2)
        {
            Level13Star1Fill.SetActive(true);
            Level13Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level13StarValue") == 3)
        {
            Level13Star1Fill.SetActive(true);
            Level13Star2Fill.SetActive(true);
            Level13Star3Fill.SetActive(true);
        }

        // LEVEL 14
        if(PlayerPrefs.GetInt("Level14StarValue") == 1)
        {
            Level14Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level14StarValue") == 2)
        {
            Level14Star1Fill.SetActive(true);
            Level14Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level14StarValue") == 3)
        {
            Level14Star1Fill.SetActive(true);
            Level14Star2Fill.SetActive(true);
            Level14Star3Fill.SetActive(true);
        }

        // LEVEL 15
        if(PlayerPrefs.GetInt("Level15StarValue") == 1)
        {
            // Each block compares against the fixed values 1, 2 and 3, so a change to how many
            // stars a level can earn has to be repeated in all twenty blocks.
            Level15Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level15StarValue") == 2)
        {
            Level15Star1Fill.SetActive(true);
            Level15Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level15StarValue") == 3)
        {
            Level15Star1Fill.SetActive(true);
            Level15Star2Fill.SetActive(true);
            Level15Star3Fill.SetActive(true);
        }

        // LEVEL 16
        if(PlayerPrefs.GetInt("Level16StarValue") == 1)
        {
            Level16Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level16StarValue") == 2)
        {
            Level16Star1Fill.SetActive(true);
            Level16Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level16StarValue") == 3)
        {
            Level16Star1Fill.SetActive(true);
            Level16Star2Fill.SetActive(true);
            Level16Star3Fill.SetActive(true);
        }

        // LEVEL 17
        if(PlayerPrefs.GetInt("Level17StarValue") == 1)
        {
            Level17Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level17StarValue") == 2)
        {
            Level17Star1Fill.SetActive(true);
            Level17Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level17StarValue") == 3)
        {
            Level17Star1Fill.SetActive(true);
            Level17Star2Fill.SetActive(true);
            Level17Star3Fill.SetActive(true);
        }

        // LEVEL 18
        if(PlayerPrefs.GetInt("Level18StarValue") == 1)
        {
            Level18Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level18StarValue") == 2)
        {
            Level18Star1Fill.SetActive(true);
            Level18Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level18StarValue") == 3)
        {
            Level18Star1Fill.SetActive(true);
            Level18Star2Fill.SetActive(true);
            Level18Star3Fill.SetActive(true);
        }

        // LEVEL 19
        if(PlayerPrefs.GetInt("Level19StarValue") == 1)
        {
            Level19Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level19StarValue") == 2)
        {
            Level19Star1Fill.SetActive(true);
            Level19Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level19StarValue") == 3)
        {
            Level19Star1Fill.SetActive(true);
            Level19Star2Fill.SetActive(true);
            Level19Star3Fill.SetActive(true);
        }
        // LEVEL 20
        if(PlayerPrefs.GetInt("Level20StarValue") == 1)
        {
            // Level 20 is the last block; a star count saved for any higher level number is not
            // read by this screen.
            Level20Star1Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level20StarValue") == 2)
        {
            Level20Star1Fill.SetActive(true);
            Level20Star2Fill.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level20StarValue") == 3)
        {
            Level20Star1Fill.SetActive(true);
            Level20Star2Fill.SetActive(true);
            Level20Star3Fill.SetActive(true);
        }
    }
    /// <summary>
    /// Runs every frame. It first checks for quit, then copies
    /// SelectCarManager.MasterVolumeSliderValue into AudioListener.volume, which scales all audio
    /// heard in the scene and is expected to lie between 0 and 1. Finally it derives each level's
    /// selection flag and clickability from its button's scale.
    /// </summary>
    void Update()
    {
        // Unity reports the Android back button as Escape, so back on this screen quits the app
        // instead of returning to car selection. Application.Quit is ignored in the editor, and
        // the rest of Update still runs this frame.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
            
        }
        // MasterVolume
        AudioListener.volume = SelectCarManager.MasterVolumeSliderValue;

        // LEVEL 1
        if (Level1_Button.transform.localScale.x > 1f)
        {
            // Two checks run in a row, and the second wins when both hold. Traced for x: 1.2
            // passes both and ends false; 1.6 fails only the second and ends true; 0.9 fails the
            // first and is set false by the second. So a level is chosen exactly when x is at
            // least 1.5, and a NaN scale, which fails both checks, keeps the previous frame's
            // values.
            Level1_Play = true;
            // Interactable follows the flag, so a button below scale 1.5 ignores clicks, and its
            // LevelN handler cannot fire until something else has enlarged it.
            Level1_Button.interactable = true;
        }
        if (Level1_Button.transform.localScale.x < 1.5f)
        {
            Level1_Play = false;
            Level1_Button.interactable = false;
        }

        // LEVEL 2
        if (Level2_Button.transform.localScale.x > 1f)
        {
            // Same rule for level 2. Nothing stops several buttons from reaching 1.5 in the same
            // frame; PLAY then takes the lowest-numbered chosen level that is also unlocked.
            Level2_Play = true;
            Level2_Button.interactable = true;
        }
        if (Level2_Button.transform.localScale.x < 1.5f)
        {
            Level2_Play = false;
            Level2_Button.interactable = false;
        }

        // LEVEL 3
        if (Level3_Button.transform.localScale.x > 1f)
        {
            Level3_Play = true;
            Level3_Button.interactable = true;
        }
        if (Level3_Button.transform.localScale.x < 1.5f)
        {
            Level3_Play = false;
            Level3_Button.interactable = false;
        }

        // LEVEL 4
        if (Level4_Button.transform.localScale.x > 1f)
        {
            Level4_Play = true;
            Level4_Button.interactable = true;
        }
        if (Level4_Button.transform.localScale.x < 1.5f)
        {
            Level4_Play = false;
            Level4_Button.interactable = false;
        }

        // LEVEL 5
        if (Level5_Button.transform.localScale.x > 1f)
        {
            Level5_Play = true;
            Level5_Button.interactable = true;
        }
        if (Level5_Button.transform.localScale.x < 1.5f)
        {
            Level5_Play = false;
            Level5_Button.interactable = false;
        }

        // LEVEL 6
        if (Level6_Button.transform.localScale.x > 1f)
        {
            Level6_Play = true;
            Level6_Button.interactable = true;
        }
        if (Level6_Button.transform.localScale.x < 1.5f)
        {
            Level6_Play = false;
            Level6_Button.interactable = false;
        }

        // LEVEL 7
        if (Level7_Button.transform.localScale.x > 1f)
        {
            Level7_Play = true;
            Level7_Button.interactable = true;
        }
        if (Level7_Button.transform.localScale.x < 1.5f)
        {
            Level7_Play = false;
            Level7_Button.interactable = false;
        }

        // LEVEL 8
        if (Level8_Button.transform.localScale.x > 1f)
        {
            Level8_Play = true;
            Level8_Button.interactable = true;
        }
        if (Level8_Button.transform.localScale.x < 1.5f)
        {
            Level8_Play = false;
            Level8_Button.interactable = false;
        }

        // LEVEL 9
        if (Level9_Button.transform.localScale.x > 1f)
        {
            Level9_Play = true;
            Level9_Button.interactable = true;
        }
        if (Level9_Button.transform.localScale.x < 1.5f)
        {
            Level9_Play = false;
            Level9_Button.interactable = false;
        }

        // LEVEL 10
        if (Level10_Button.transform.localScale.x > 1f)
        {
            // The flags are refreshed only here, so after a scale change the flag and the button's
            // clickability lag by up to one frame.
            Level10_Play = true;
            Level10_Button.interactable = true;
        }
        if (Level10_Button.transform.localScale.x < 1.5f)
        {
            Level10_Play = false;
            Level10_Button.interactable = false;
        }

        // LEVEL 11
        if (Level11_Button.transform.localScale.x > 1f)
        {
            Level11_Play = true;
            Level11_Button.interactable = true;
        }
        if (Level11_Button.transform.localScale.x < 1.5f)
        {
            Level11_Play = false;
            Level11_Button.interactable = false;
        }

        // LEVEL 12
        if (Level12_Button.transform.localScale.x > 1f)
        {
            Level12_Play = true;
            Level12_Button.interactable = true;
        }
        if (Level12_Button.transform.localScale.x < 1.5f)
        {
            Level12_Play = false;
            Level12_Button.interactable = false;
        }

        // LEVEL 13
        if (Level13_Button.transform.localScale.x > 1f)
        {
            Level13_Play = true;
            Level13_Button.interactable = true;
        }
        if (Level13_Button.transform.localScale.x < 1.5f)
        {
            Level13_Play = false;
            Level13_Button.interactable = false;
        }

        // LEVEL 14
        if (Level14_Button.transform.localScale.x > 1f)
        {
            Level14_Play = true;
            Level14_Button.interactable = true;
        }
        if (Level14_Button.transform.localScale.x < 1.5f)
        {
            Level14_Play = false;
            Level14_Button.interactable = false;
        }

        // LEVEL 15
        if (Level15_Button.transform.localScale.x > 1f)
        {
            Level15_Play = true;
            Level15_Button.interactable = true;
        }
        if (Level15_Button.transform.localScale.x < 1.5f)
        {
            Level15_Play = false;
            Level15_Button.interactable = false;
        }

        // LEVEL 16
        if (Level16_Button.transform.localScale.x > 1f)
        {
            Level16_Play = true;
            Level16_Button.interactable = true;
        }
        if (Level16_Button.transform.localScale.x < 1.5f)
        {
            Level16_Play = false;
            Level16_Button.interactable = false;
        }

        // LEVEL 17
        if (Level17_Button.transform.localScale.x > 1f)
        {
            Level17_Play = true;
            Level17_Button.interactable = true;
        }
        if (Level17_Button.transform.localScale.x < 1.5f)
        {
            Level17_Play = false;
            Level17_Button.interactable = false;
        }

        // LEVEL 18
        if (Level18_Button.transform.localScale.x > 1f)
        {
            Level18_Play = true;
            Level18_Button.interactable = true;
        }
        if (Level18_Button.transform.localScale.x < 1.5f)
        {
            Level18_Play = false;
            Level18_Button.interactable = false;
        }

        // LEVEL 19
        if (Level19_Button.transform.localScale.x > 1f)
        {
            Level19_Play = true;
            Level19_Button.interactable = true;
        }
        if (Level19_Button.transform.localScale.x < 1.5f)
        {
            Level19_Play = false;
            Level19_Button.interactable = false;
        }

        // LEVEL 20
        if (Level20_Button.transform.localScale.x > 1f)
        {
            // Level 20 is the last one; its flag and interactable state follow the same 1.5
            // threshold as the other nineteen.
            Level20_Play = true;
            Level20_Button.interactable = true;
        }
        if (Level20_Button.transform.localScale.x < 1.5f)
        {
            Level20_Play = false;
            Level20_Button.interactable = false;
        }
    }
    /// <summary>
    /// Plays a click and returns to the car-selection scene by name. The name must match a scene
    /// included in the build, or LoadScene logs an error and this scene stays.
    /// </summary>
    public void BACK()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        SceneManager.LoadScene("SelectCarScene");
    }
    /// <summary>
    /// Plays a click and hands a fixed store-page address to Application.OpenURL, which passes it
    /// to the operating system; this scene stays loaded and keeps running.
    /// </summary>
    public void RATE_US()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntdriver&hl=en");
    }
    /// <summary>
    /// Shares plain text through an Android ACTION_SEND intent started from Unity's current
    /// activity. These Java calls work only in an Android player; on other platforms the
    /// AndroidJava types cannot reach a Java runtime.
    /// </summary>
    public void SHARE()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        // intentClass gives access to Intent's static constants, while intentObject is the
        // instance being filled in.
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

        // setAction, setType and putExtra each return the Intent itself, which is why they are
        // called with an AndroidJavaObject result type even though the result is ignored.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        // The text/plain type limits the offered receivers to apps that accept shared plain text;
        // EXTRA_SUBJECT carries subject and EXTRA_TEXT carries body.
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

        // startActivity has to be called on a running Activity, which Unity exposes as the static
        // currentActivity field of its player class.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // The intent is started directly rather than wrapped in a chooser, so Android decides how
        // the receiving app is picked. If no app can handle it, the Java exception comes back
        // through this call.
        currentActivity.Call("startActivity", intentObject);
    }

    /// <summary>
    /// Plays a click and asks the ad helper to show a rewarded ad. No coins are granted in this
    /// method; whatever follows the ad is left to UnityAdsExample.
    /// </summary>
    public void COINS_500()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        unityAdsExample.ShowRewardedAd();
    }

    /// <summary>
    /// Sends the same intent as SHARE, with the same subject and body. No package is set on it, so
    /// Android, not this code, decides which app receives the text.
    /// </summary>
    public void FACEBOOK()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        // As in SHARE, the constants come from the class and the data goes into a new Intent
        // instance.
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // Launched from the same current activity as in SHARE, and it fails in the same way when
        // no receiver exists.
        currentActivity.Call("startActivity", intentObject);
    }
    /// <summary>
    /// Loads a level scene for the chosen car. For each car flag set in SelectCarManager, it scans
    /// levels 1 to 20 in order and loads that car's scene at the first level whose flag is true
    /// and, from level 2 on, whose unlock key is 1. The scene name depends only on the car, so the
    /// chosen level reaches the next scene only through the static LevelN_Play flags.
    /// </summary>
    public void PLAY()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);

        // The five car checks are separate ifs, not an else chain, so each car flag that is true
        // produces its own scan and its own LoadScene request within this one call.
        if (SelectCarManager.car1Play)
        {

            // Level 1 needs no unlock key. Example: with buttons 1 and 3 both at scale 1.5 or
            // more, this branch is taken and level 3 is never tested.
            if (Level1_Play)
            {
                // The overlay is switched on before the request; LoadScene completes on the next
                // frame, so the overlay can be drawn in between.
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level2_Play && PlayerPrefs.GetInt("Level2Unlock") == 1)
            {
                // From level 2 on, the flag alone is not enough: the saved unlock key must be 1
                // too, so a button that is enlarged but locked falls through to the next level.
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level3_Play && PlayerPrefs.GetInt("Level3Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level4_Play && PlayerPrefs.GetInt("Level4Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level5_Play && PlayerPrefs.GetInt("Level5Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level6_Play && PlayerPrefs.GetInt("Level6Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level7_Play && PlayerPrefs.GetInt("Level7Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level8_Play && PlayerPrefs.GetInt("Level8Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level9_Play && PlayerPrefs.GetInt("Level9Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level10_Play && PlayerPrefs.GetInt("Level10Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                // Example for level 10: Level10_Play true and "Level10Unlock" equal to 1 loads
                // "Car1_Level", provided no lower level was both chosen and unlocked.
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level11_Play && PlayerPrefs.GetInt("Level11Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level12_Play && PlayerPrefs.GetInt("Level12Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level13_Play && PlayerPrefs.GetInt("Level13Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level14_Play && PlayerPrefs.GetInt("Level14Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level15_Play && PlayerPrefs.GetInt("Level15Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level16_Play && PlayerPrefs.GetInt("Level16Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level17_Play && PlayerPrefs.GetInt("Level17Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level18_Play && PlayerPrefs.GetInt("Level18Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level19_Play && PlayerPrefs.GetInt("Level19Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car1_Level");
            }
            else if (Level20_Play && PlayerPrefs.GetInt("Level20Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                // Level 20 is the last candidate before the fallback.
                SceneManager.LoadScene("Car1_Level");
            }
            else
            {
                // Reached when no level is both chosen and unlocked. Nothing loads, the overlay
                // stays off and only a log line is written.
                Debug.Log("Not Load");
            }

        }
        // Car 2 repeats the scan and loads "Car2_Level". If car 1's flag was also true, this block
        // runs as well and issues a second request in the same call.
        if (SelectCarManager.car2Play)
        {

            // The level flags are shared by every car block, so the same enlarged button selects
            // the same level here; only the scene name differs.
            if (Level1_Play)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level2_Play && PlayerPrefs.GetInt("Level2Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level3_Play && PlayerPrefs.GetInt("Level3Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level4_Play && PlayerPrefs.GetInt("Level4Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level5_Play && PlayerPrefs.GetInt("Level5Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level6_Play && PlayerPrefs.GetInt("Level6Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level7_Play && PlayerPrefs.GetInt("Level7Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level8_Play && PlayerPrefs.GetInt("Level8Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level9_Play && PlayerPrefs.GetInt("Level9Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level10_Play && PlayerPrefs.GetInt("Level10Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level11_Play && PlayerPrefs.GetInt("Level11Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level12_Play && PlayerPrefs.GetInt("Level12Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level13_Play && PlayerPrefs.GetInt("Level13Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level14_Play && PlayerPrefs.GetInt("Level14Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level15_Play && PlayerPrefs.GetInt("Level15Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level16_Play && PlayerPrefs.GetInt("Level16Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level17_Play && PlayerPrefs.GetInt("Level17Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level18_Play && PlayerPrefs.GetInt("Level18Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level19_Play && PlayerPrefs.GetInt("Level19Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else if (Level20_Play && PlayerPrefs.GetInt("Level20Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car2_Level");
            }
            else
            {
                // Fallback for car 2: no request is made, only a log line is written.
                Debug.Log("Not Load");
            }

        }
        // Car 3 loads "Car3_Level" under the same level-and-unlock rules.
        if (SelectCarManager.car3Play)
        {

            if (Level1_Play)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level2_Play && PlayerPrefs.GetInt("Level2Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level3_Play && PlayerPrefs.GetInt("Level3Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level4_Play && PlayerPrefs.GetInt("Level4Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level5_Play && PlayerPrefs.GetInt("Level5Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level6_Play && PlayerPrefs.GetInt("Level6Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level7_Play && PlayerPrefs.GetInt("Level7Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level8_Play && PlayerPrefs.GetInt("Level8Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level9_Play && PlayerPrefs.GetInt("Level9Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level10_Play && PlayerPrefs.GetInt("Level10Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                // Example: with car 3 selected, Level10_Play true, "Level10Unlock" at 0 and no
                // other level chosen, every branch fails and the fallback log runs.
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level11_Play && PlayerPrefs.GetInt("Level11Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level12_Play && PlayerPrefs.GetInt("Level12Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level13_Play && PlayerPrefs.GetInt("Level13Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level14_Play && PlayerPrefs.GetInt("Level14Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level15_Play && PlayerPrefs.GetInt("Level15Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level16_Play && PlayerPrefs.GetInt("Level16Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level17_Play && PlayerPrefs.GetInt("Level17Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level18_Play && PlayerPrefs.GetInt("Level18Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level19_Play && PlayerPrefs.GetInt("Level19Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else if (Level20_Play && PlayerPrefs.GetInt("Level20Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car3_Level");
            }
            else
            {
                Debug.Log("Not Load");
            }

        }
        // Car 4 loads "Car4_Level" under the same rules and scan order.
        if (SelectCarManager.car4Play)
        {

            if (Level1_Play)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level2_Play && PlayerPrefs.GetInt("Level2Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level3_Play && PlayerPrefs.GetInt("Level3Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level4_Play && PlayerPrefs.GetInt("Level4Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level5_Play && PlayerPrefs.GetInt("Level5Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level6_Play && PlayerPrefs.GetInt("Level6Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level7_Play && PlayerPrefs.GetInt("Level7Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level8_Play && PlayerPrefs.GetInt("Level8Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level9_Play && PlayerPrefs.GetInt("Level9Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level10_Play && PlayerPrefs.GetInt("Level10Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level11_Play && PlayerPrefs.GetInt("Level11Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level12_Play && PlayerPrefs.GetInt("Level12Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level13_Play && PlayerPrefs.GetInt("Level13Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level14_Play && PlayerPrefs.GetInt("Level14Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level15_Play && PlayerPrefs.GetInt("Level15Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level16_Play && PlayerPrefs.GetInt("Level16Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level17_Play && PlayerPrefs.GetInt("Level17Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level18_Play && PlayerPrefs.GetInt("Level18Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level19_Play && PlayerPrefs.GetInt("Level19Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else if (Level20_Play && PlayerPrefs.GetInt("Level20Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car4_Level");
            }
            else
            {
                Debug.Log("Not Load");
            }

        }
        // Car 5 is the last car checked. If no car flag is true at all, PLAY does nothing beyond
        // spawning the click sound.
        if (SelectCarManager.car5Play)
        {

            if (Level1_Play)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level2_Play && PlayerPrefs.GetInt("Level2Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level3_Play && PlayerPrefs.GetInt("Level3Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level4_Play && PlayerPrefs.GetInt("Level4Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level5_Play && PlayerPrefs.GetInt("Level5Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level6_Play && PlayerPrefs.GetInt("Level6Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level7_Play && PlayerPrefs.GetInt("Level7Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level8_Play && PlayerPrefs.GetInt("Level8Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level9_Play && PlayerPrefs.GetInt("Level9Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level10_Play && PlayerPrefs.GetInt("Level10Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level11_Play && PlayerPrefs.GetInt("Level11Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level12_Play && PlayerPrefs.GetInt("Level12Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level13_Play && PlayerPrefs.GetInt("Level13Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level14_Play && PlayerPrefs.GetInt("Level14Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level15_Play && PlayerPrefs.GetInt("Level15Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level16_Play && PlayerPrefs.GetInt("Level16Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level17_Play && PlayerPrefs.GetInt("Level17Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level18_Play && PlayerPrefs.GetInt("Level18Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level19_Play && PlayerPrefs.GetInt("Level19Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else if (Level20_Play && PlayerPrefs.GetInt("Level20Unlock") == 1)
            {
                LoadingScree.SetActive(true);
                SceneManager.LoadScene("Car5_Level");
            }
            else
            {
                // Fallback for car 5. Like the others, it leaves the selection flags untouched, so
                // the next Update recomputes them from the button scales.
                Debug.Log("Not Load");
            }

        }
    }
    /// <summary>
    /// Click handler for level 1's button. It passes no level number because PLAY decides from the
    /// LevelN_Play flags, so this handler acts exactly like every other LevelN handler. PLAY spawns
    /// a click copy as well, so each call yields two.
    /// </summary>
    public void Level1()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        // Goes straight to PLAY, which reads the flags set by the most recent Update.
        PLAY();
    }

    /// <summary>
    /// Level 2's handler. It can only be clicked while its button is interactable, that is at scale
    /// 1.5 or more, which is also when Level2_Play is true.
    /// </summary>
    public void Level2()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level3()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level4()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level5()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level6()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level7()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level8()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level9()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    /// <summary>
    /// Level 10's handler. The level actually loaded is still the lowest chosen and unlocked one,
    /// which may not be 10 if a lower button is also enlarged.
    /// </summary>
    public void Level10()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level11()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level12()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level13()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level14()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level15()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level16()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level17()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level18()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    public void Level19()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
    /// <summary>
    /// Level 20's handler, the last of the twenty. Like the rest, it relies on PLAY to check
    /// "Level20Unlock".
    /// </summary>
    public void Level20()
    {
        Instantiate(ButtonClickAudioSource, transform.position, transform.rotation);
        PLAY();
    }
}
