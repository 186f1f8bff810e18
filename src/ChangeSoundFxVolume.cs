using UnityEngine;

public class ChangeSoundFxVolume : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so a slider change takes effect on the next frame.
		GetComponent<AudioSource>().volume = SelectCarManager.SoundFxVolumeSliderValue;
	}
}
