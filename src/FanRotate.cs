using UnityEngine;

public class FanRotate : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins at 100 degrees per second about the local forward axis, independent of frame rate.
		transform.Rotate(Vector3.forward*Time.deltaTime*100);
	}
}
