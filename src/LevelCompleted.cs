/*
 * Handles the finish trigger of a level. When the player's car enters it, the car's controller is
 * switched off, and Update drives the car forward through Move until it has gone 10 units further,
 * then freezes it. In the same trigger call the finish time is graded against a trophy time into
 * one, two or three stars. The star images and bonus texts are filled in, coins are added to the
 * saved total, and star, unlock and achievement progress are written for whichever level object is
 * active. The static LevelCompleteValue tells other scripts that the finish drive is under way.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class LevelCompleted : MonoBehaviour {

	/// <summary>
	/// Panel shown as soon as the car enters the finish trigger.
	/// </summary>
	public GameObject LevelComplete;
	private Transform PlayerCar;
						
	/// <summary>
	/// Star images for one, two and three stars; the first is shown at once and the other two by
	/// the coroutines below.
	/// </summary>
	public GameObject StarFill1Image;
	public GameObject StarFill2Image;
	public GameObject StarFill3Image;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads, and Start clears it. It is true from the
	/// finish trigger until Move reaches newPos, and GameOver ignores Plane collisions while it is
	/// true.
	/// </summary>
	public static bool LevelCompleteValue = false;
	/// <summary>
	/// Level roots, checked in order from 1 to 20. The first active one picks the star key, while
	/// every active one writes its own unlock keys.
	/// </summary>
	public GameObject _Level1;
	public GameObject _Level2;
	public GameObject _Level3;
	public GameObject _Level4;
	public GameObject _Level5;
	public GameObject _Level6;
	public GameObject _Level7;
	public GameObject _Level8;
	public GameObject _Level9;
	public GameObject _Level10;
	public GameObject _Level11;
	public GameObject _Level12;
	public GameObject _Level13;
	public GameObject _Level14;
	public GameObject _Level15;
	public GameObject _Level16;
	public GameObject _Level17;
	public GameObject _Level18;
	public GameObject _Level19;
	public GameObject _Level20;
						
	/// <summary>
	/// Stored coin total plus this finish's bonus, written back to the TotalCoins key.
	/// </summary>
	private int addCoins;
	
	/// <summary>
	/// Texts filled with each bonus part and with their sum, in every grade.
	/// </summary>
	public Text StarBonus;
	private int StarBonusValue;
	public Text OnTimeBonus;
	private int OnTimeBonusValue;
	public Text LevelCompleteBonus;
	private int LevelCompleteBonusValue;
	public Text TotalBonus;
	private int TotalBonusValue;
	
	/// <summary>
	/// Where the finish drive stops: the car's position at the trigger, moved 10 units along world
	/// z.
	/// </summary>
	private Vector3 newPos;
	
	/// <summary>
	/// Camera whose RCCCarCamera script is turned off during the finish drive.
	/// </summary>
	public Camera cam;
	// Use this for initialization
	void Start () {
		// Needs an object tagged Player when Start runs; with none, FindGameObjectWithTag returns
		// null and reading transform throws.
		PlayerCar = GameObject.FindGameObjectWithTag("Player").transform;
		// Cleared here because a static value would otherwise carry a finished state into the next
		// load of the scene.
		LevelCompleteValue = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Move runs each frame only while the finish drive is active.
		if(LevelCompleteValue==true)
		{
			Move();
		}
	}
	/// <summary>
	/// Pushes the car along its own forward axis at 5 units per second and keeps the car camera
	/// script disabled. Once the car's world z reaches newPos.z, the drive ends and the rigidbody
	/// is frozen. Example: finishing at z = 100 sets newPos.z = 110, so a car facing +z stops after
	/// about two seconds.
	/// </summary>
	public void Move()
	{
		PlayerCar.transform.Translate(Vector3.forward*Time.deltaTime*5);
		cam.GetComponent<RCCCarCamera>().enabled = false;
		if(PlayerCar.transform.position.z>=newPos.z)
		{
			LevelCompleteValue = false;
			PlayerCar.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		}
	}

	/// <summary>
	/// Fires for any collider tagged Player that enters this trigger. The car controller is
	/// disabled so that Move, not player input, moves the car.
	/// </summary>
	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			Debug.Log("Collide");
			LevelComplete.SetActive(true);
			LevelCompleteValue = true;
			PlayerCar.GetComponent<RCCCarControllerV2>().enabled = false;
			// newPos must be set before Update next runs Move, which reads it as soon as
			// LevelCompleteValue is true.
			newPos = new Vector3(PlayerCar.transform.position.x,PlayerCar.transform.position.y,PlayerCar.transform.position.z+10);
			// The three grades compare TimerClockValue with TrophyValue over ranges that do not
			// overlap, so one star block runs per finish. Example with TrophyValue 60: a value of
			// 85 is over 80 and gives one star, 70 gives two, and 60 or less gives three.
			if(LevelManager.TimerClockValue>LevelManager.TrophyValue+20)
			{
				Debug.Log("1");
				StarBonusValue = 50;
				OnTimeBonusValue = 0;
				LevelCompleteBonusValue = 50;
				StarFill1Image.SetActive(true);
				// Only the first active level in the chain gets its star key, and the write
				// replaces any value already stored for that key. With no level active, no star
				// key is written but coins are still added.
				if (_Level1.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level1StarValue", 1);
					
				}
				else if(_Level2.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level2StarValue", 1);
					
				}
				else if(_Level3.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level3StarValue", 1);
					
				}
				else if(_Level4.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level4StarValue", 1);
					
				}
				else if(_Level5.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level5StarValue", 1);
					
				}
				else if(_Level6.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level6StarValue", 1);
					
				}
				else if(_Level7.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level7StarValue", 1);
					
				}
				else if(_Level8.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level8StarValue", 1);
					
				}
				else if(_Level9.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level9StarValue", 1);
					
				}
				else if(_Level10.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level10StarValue", 1);
					
				}
				else if(_Level11.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level11StarValue", 1);
					
				}
				else if(_Level12.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level12StarValue", 1);
					
				}
				else if(_Level13.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level13StarValue", 1);
					
				}
				else if(_Level14.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level14StarValue", 1);
					
				}
				else if(_Level15.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level15StarValue", 1);
					
				}
				else if(_Level16.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level16StarValue", 1);
					
				}
				else if(_Level17.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level17StarValue", 1);
					
				}
				else if(_Level18.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level18StarValue", 1);
					
				}
				else if(_Level19.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level19StarValue", 1);
					
				}else if(_Level20.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level20StarValue", 1);
					
				}
				else
				{
					
				}
				
				// One star totals 50 + 0 + 50 = 100.
				TotalBonusValue = StarBonusValue+OnTimeBonusValue+LevelCompleteBonusValue;
				StarBonus.text = ""+StarBonusValue;
				OnTimeBonus.text = ""+OnTimeBonusValue;
				LevelCompleteBonus.text = ""+LevelCompleteBonusValue;
				TotalBonus.text = ""+TotalBonusValue;
				// GetInt returns 0 when TotalCoins has never been saved, so the first finish
				// starts from zero.
				addCoins = PlayerPrefs.GetInt("TotalCoins")+TotalBonusValue;
				PlayerPrefs.SetInt("TotalCoins", addCoins);
			}
			if(LevelManager.TimerClockValue>LevelManager.TrophyValue && LevelManager.TimerClockValue <= LevelManager.TrophyValue+20)
			{
				Debug.Log("2");
				StarBonusValue = 100;
				OnTimeBonusValue = 0;
				LevelCompleteBonusValue = 100;
				StarFill1Image.SetActive(true);
				// Star images appear one after another: the first at once, the second after 0.3
				// seconds.
				StartCoroutine(WaitAndActive1(0.3f));
				if (_Level1.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level1StarValue", 2);
					
				}
				else if(_Level2.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level2StarValue", 2);
					
				}
				else if(_Level3.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level3StarValue", 2);
					
				}
				else if(_Level4.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level4StarValue", 2);
					
				}
				else if(_Level5.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level5StarValue", 2);
					
				}
				else if(_Level6.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level6StarValue", 2);
					
				}
				else if(_Level7.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level7StarValue", 2);
					
				}
				else if(_Level8.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level8StarValue", 2);
					
				}
				else if(_Level9.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level9StarValue", 2);
					
				}
				else if(_Level10.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level10StarValue", 2);
					
				}
				else if(_Level11.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level11StarValue", 2);
					
				}
				else if(_Level12.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level12StarValue", 2);
					
				}
				else if(_Level13.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level13StarValue", 2);
					
				}
				else if(_Level14.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level14StarValue", 2);
					
				}
				else if(_Level15.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level15StarValue", 2);
					
				}
				else if(_Level16.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level16StarValue", 2);
					
				}
				else if(_Level17.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level17StarValue", 2);
					
				}
				else if(_Level18.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level18StarValue", 2);
					
				}
				else if(_Level19.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level19StarValue", 2);
					
				}else if(_Level20.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level20StarValue", 2);
					
				}
				else
				{
					
				}
				
				// Two stars total 100 + 0 + 100 = 200.
				TotalBonusValue = StarBonusValue+OnTimeBonusValue+LevelCompleteBonusValue;
				StarBonus.text = ""+StarBonusValue;
				OnTimeBonus.text = ""+OnTimeBonusValue;
				LevelCompleteBonus.text = ""+LevelCompleteBonusValue;
				TotalBonus.text = ""+TotalBonusValue;
				addCoins = PlayerPrefs.GetInt("TotalCoins")+TotalBonusValue;
				PlayerPrefs.SetInt("TotalCoins", addCoins);
			}
			if(LevelManager.TimerClockValue<=LevelManager.TrophyValue)
			{
				Debug.Log("3");
				StarBonusValue = 250;
				OnTimeBonusValue = 250;
				LevelCompleteBonusValue = 250;
				StarFill1Image.SetActive(true);
				StartCoroutine(WaitAndActive1(0.3f));
				// Started together, the two coroutines light the second star at 0.3 seconds and
				// the third at 0.6 seconds.
				StartCoroutine(WaitAndActive2(0.6f));
				addCoins = PlayerPrefs.GetInt("TotalCoins")+250;
				PlayerPrefs.SetInt("TotalCoins", addCoins);
				if (_Level1.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level1StarValue", 3);
					
				}
				else if(_Level2.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level2StarValue", 3);
					
				}
				else if(_Level3.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level3StarValue", 3);
					
				}
				else if(_Level4.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level4StarValue", 3);
				
				}
				else if(_Level5.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level5StarValue", 3);
					
				}
				else if(_Level6.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level6StarValue", 3);
					
				}
				else if(_Level7.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level7StarValue", 3);
					
				}
				else if(_Level8.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level8StarValue", 3);
					
				}
				else if(_Level9.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level9StarValue", 3);
					
				}
				else if(_Level10.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level10StarValue", 3);
					
				}
				else if(_Level11.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level11StarValue", 3);
					
				}
				else if(_Level12.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level12StarValue", 3);
					
				}
				else if(_Level13.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level13StarValue", 3);
					
				}
				else if(_Level14.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level14StarValue", 3);
					
				}
				else if(_Level15.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level15StarValue", 3);
					
				}
				else if(_Level16.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level16StarValue", 3);
					
				}
				else if(_Level17.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level17StarValue", 3);
					
				}
				else if(_Level18.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level18StarValue", 3);
					
				}
				else if(_Level19.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level19StarValue", 3);
					
				}else if(_Level20.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Level20StarValue", 3);
					
				}
				else
				{
					
				}

				// Three stars total 250 + 250 + 250 = 750 for the bonus texts.
				TotalBonusValue = StarBonusValue+OnTimeBonusValue+LevelCompleteBonusValue;
				StarBonus.text = ""+StarBonusValue;
				OnTimeBonus.text = ""+OnTimeBonusValue;
				LevelCompleteBonus.text = ""+LevelCompleteBonusValue;
				TotalBonus.text = ""+TotalBonusValue;
				addCoins = PlayerPrefs.GetInt("TotalCoins")+TotalBonusValue;
				PlayerPrefs.SetInt("TotalCoins", addCoins);
			}
			// Unlocking runs apart from the star grading and uses independent ifs. Finishing level
			// N sets LevelNUnlock and Level(N+1)Unlock to 1; level 1 sets only Level2Unlock, and
			// level 20 sets only Level20Unlock.
			if (_Level1.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level2Unlock", 1);
				
				// Reports the achievement at 100 percent; the empty callback ignores whether the
				// report succeeded.
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_1", 100.0f, (bool success) => {
				});
			}
			if(_Level2.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level2Unlock", 1);
				PlayerPrefs.SetInt("Level3Unlock", 1);
				
			}
			if(_Level3.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level3Unlock", 1);
				PlayerPrefs.SetInt("Level4Unlock", 1);
				
			}
			if(_Level4.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level4Unlock", 1);
				PlayerPrefs.SetInt("Level5Unlock", 1);

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_5", 100.0f, (bool success) => {
				});
				
				
			}
			if(_Level5.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level5Unlock", 1);
				PlayerPrefs.SetInt("Level6Unlock", 1);
				
			}
			if(_Level6.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level6Unlock", 1);
				PlayerPrefs.SetInt("Level7Unlock", 1);
				
			}
			if(_Level7.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level7Unlock", 1);
				PlayerPrefs.SetInt("Level8Unlock", 1);
				
			}
			if(_Level8.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level8Unlock", 1);
				PlayerPrefs.SetInt("Level9Unlock", 1);
				
			}
			if(_Level9.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level9Unlock", 1);
				PlayerPrefs.SetInt("Level10Unlock", 1);
				
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_10", 100.0f, (bool success) => {
				});
			}
			if(_Level10.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level10Unlock", 1);
				PlayerPrefs.SetInt("Level11Unlock", 1);
				
			}
			if(_Level11.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level11Unlock", 1);
				PlayerPrefs.SetInt("Level12Unlock", 1);
				
			}
			if(_Level12.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level12Unlock", 1);
				PlayerPrefs.SetInt("Level13Unlock", 1);
				
			}
			if(_Level13.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level13Unlock", 1);
				PlayerPrefs.SetInt("Level14Unlock", 1);
				
			}
			if(_Level14.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level14Unlock", 1);
				PlayerPrefs.SetInt("Level15Unlock", 1);
				
			}
			if(_Level15.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level15Unlock", 1);
				PlayerPrefs.SetInt("Level16Unlock", 1);
				
			}
			if(_Level16.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level16Unlock", 1);
				PlayerPrefs.SetInt("Level17Unlock", 1);
				
			}
			if(_Level17.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level17Unlock", 1);
				PlayerPrefs.SetInt("Level18Unlock", 1);
				
			}
			if(_Level18.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level18Unlock", 1);
				PlayerPrefs.SetInt("Level19Unlock", 1);
				
			}
			if(_Level19.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level19Unlock", 1);
				PlayerPrefs.SetInt("Level20Unlock", 1);
				
			}
			// The last level has no next level to unlock and reports two achievements instead.
			if(_Level20.activeInHierarchy)
			{
				PlayerPrefs.SetInt("Level20Unlock", 1);
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_20", 100.0f, (bool success) => {
				});
				Social.ReportProgress("ACHIEVEMENT_ID_LONG_HAUL", 100.0f, (bool success) => {
				});
				
			}
		}
	}

	/// <summary>
	/// Shows the second star after waitTime seconds of scaled game time.
	/// </summary>
	IEnumerator WaitAndActive1(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		StarFill2Image.SetActive(true);
	}
		
	/// <summary>
	/// Uses the same delay pattern to show the third star image.
	/// </summary>
	IEnumerator WaitAndActive2(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		StarFill3Image.SetActive(true);
	}
}
