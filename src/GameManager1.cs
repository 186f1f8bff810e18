using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene placeholder; Start and Update do nothing.
/// </summary>
public class GameManager1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
