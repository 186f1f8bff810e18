/*
 * Runs the game over sequence when the player's car hits an object on the Plane layer before the
 * level is finished. A crash effect plays at once; two seconds later the panel shows, the car
 * stops and freezes, two more effects play and an ad is shown.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour {
	
	public GameObject GameOverPanel;
	private Transform PlayerCar;
	public static int adCounter;

	public GameObject ParticleSystem0;
	public GameObject ParticleSystem1;
	public GameObject ParticleSystem2;
	public static bool gameOverValue;
	private bool crashed;

	private UnityAdsExample unityAdsExample = new UnityAdsExample();
	public static int adCounterRandom = 1;
	
	// Use this for initialization
	void Start () {
		PlayerCar = GameObject.FindGameObjectWithTag("Player").transform;
		adCounter = 0;
		gameOverValue = false;
	}
	
	// Update is called once per frame
	void update () {
		
	}
	void OnCollisionEnter(Collision coll)
	{
		// The crashed flag lets only the first such hit start the sequence.
		if(coll.collider.gameObject.layer == LayerMask.NameToLayer("Plane") && LevelCompleted.LevelCompleteValue == false && crashed == false)
		{
			crashed = true;
			Instantiate (ParticleSystem0, PlayerCar.transform.position, PlayerCar.transform.rotation);
			StartCoroutine(WaitAndMove(2));
		}
	
	}
	IEnumerator WaitAndMove(float waitTime) 
	{
		yield return new WaitForSeconds(waitTime);
		GameOverPanel.SetActive(true);
		gameOverValue = true;
		PlayerCar.GetComponent<RCCCarControllerV2>().enabled = false;
		PlayerCar.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		Instantiate (ParticleSystem1, PlayerCar.transform.position, PlayerCar.transform.rotation);
		Instantiate (ParticleSystem2, PlayerCar.transform.position, PlayerCar.transform.rotation);
		adCounter++;
		// adCounterRandom is static and starts at 1. It is incremented first, so it reaches 4 on
		// the third game over and 8 on the seventh; those show the unityAdsExample ad, and all
		// others use StartApp.
		if(adCounter == 1)
		{
			adCounterRandom++;
			if(adCounterRandom % 4 == 0)
			{
				unityAdsExample.ShowAd();
			}
			else
			{
				StartApp.StartAppWrapper.loadAd();
				StartApp.StartAppWrapper.showAd();
			}
		}
		
	}
}
