using UnityEngine;

public class CarRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins at a fixed 20 degrees per second clockwise about the local forward axis,
		// independent of frame rate.
		transform.Rotate(Vector3.forward*Time.deltaTime*-20);
	}
}
