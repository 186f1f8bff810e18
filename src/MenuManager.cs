/*
 * Loads the scene named Level_1 when its PLAY button handler is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        
    }

    public void PLAY()
    {
        SceneManager.LoadScene("Level_1");
    }
}
