/*
 * Turns sideways device tilt into steering by ramping the input of the RCCUIController components
 * on the right and left objects, and draws the raw tilt value on screen.
 */
using UnityEngine;

public class AccelerometerInput : MonoBehaviour {

	public GameObject gas;
	public GameObject brake;
	public GameObject right;
	public GameObject left;

	// Use this for initialization
	void Start () {
		// Tilt steering runs only when the player chose tilt on the car select screen.
		enabled = SelectCarManager.Tilt;
	}
	
	// Update is called once per frame
	void Update () {
		// Past 0.15 of tilt, the matching side's input climbs at 1.5 per second, going from 0 to 1
		// in about two-thirds of a second, while the other side falls at 3 per second; both are
		// clamped to the range 0 to 1.
		if(Input.acceleration.x>0.15f)
		{
			right.GetComponent<RCCUIController>().input += Time.deltaTime*1.5f;
			left.GetComponent<RCCUIController>().input -= Time.deltaTime*3f;
			if(left.GetComponent<RCCUIController>().input<0f)
			{
				left.GetComponent<RCCUIController>().input = 0f;
			}
			if(right.GetComponent<RCCUIController>().input>1.0f)
			{
				right.GetComponent<RCCUIController>().input = 1.0f;
			}
		}
		else if(Input.acceleration.x<-0.15f)
		{
			left.GetComponent<RCCUIController>().input += Time.deltaTime*1.5f;
			right.GetComponent<RCCUIController>().input -= Time.deltaTime*3f;
			if(right.GetComponent<RCCUIController>().input<0f)
			{
				right.GetComponent<RCCUIController>().input = 0f;
			}
			if(left.GetComponent<RCCUIController>().input>1.0f)
			{
				left.GetComponent<RCCUIController>().input = 1.0f;
			}
		}
		else if(Input.acceleration.x<0.15f)
		{
			// Strictly inside ±0.15 both inputs decay toward 0, while a reading of exactly ±0.15
			// matches no branch and leaves both unchanged.
			if(Input.acceleration.x>-0.15f)
			{
			right.GetComponent<RCCUIController>().input -= Time.deltaTime*3f;
			left.GetComponent<RCCUIController>().input -= Time.deltaTime*3f;
			if(right.GetComponent<RCCUIController>().input<0f)
			{
			right.GetComponent<RCCUIController>().input = 0f;
			}
			if(left.GetComponent<RCCUIController>().input<0f)
			{
			left.GetComponent<RCCUIController>().input = 0f;
			}

			Debug.Log("Test");
			}
		}
	}

	void OnGUI()
	{
		GUI.Label(new Rect(300, 5, 30, 30), ""+Input.acceleration.x);
	}
}
