using UnityEngine;
using UnityEngine.UI;

public class ChangeMusicVolume : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so a slider change takes effect on the next frame.
		GetComponent<AudioSource>().volume = SelectCarManager.MusicVolumeSliderValue;
	}
}
