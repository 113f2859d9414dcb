using UnityEngine;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour
{
    /// <summary>
    /// Loads the scene by name; the name must be in the build settings.
    /// </summary>
    public void PlayGame(string sceneName) {
        SceneManager.LoadScene(sceneName);
    }

    public void QuitGame() {
        Application.Quit();
        
    }
    
}
