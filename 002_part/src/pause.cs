using UnityEngine;
using UnityEngine.SceneManagement;

public class pause : MonoBehaviour
{
    public GameObject pauseMenu;
    public void Resume() {
        // Only restores time scale; pauseMenu is not hidden here.
        Time.timeScale = 1f;
    }

    public void PlayGame(string sceneName) 
    {
        SceneManager.LoadScene(sceneName);
        // Creates an empty object named "checkpoint" right after requesting the load.
        GameObject gameObject = new GameObject("checkpoint");
       
    }
}
