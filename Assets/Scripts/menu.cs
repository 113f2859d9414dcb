using UnityEngine.SceneManagement;
using UnityEngine;

public class menu : MonoBehaviour
{
    // Metodo per avviare il gioco
    public void PlayGame(string sceneName)
    {
        // The scene name must match a scene included in the build.
        SceneManager.LoadScene(sceneName); // Carica la scena del gioco
    }

    // Metodo per uscire dal gioco
    public void QuitGame()
    {
        Debug.Log("Uscita dal gioco"); // Stampa un messaggio di debug
        // Has no effect inside the Unity editor, only in a built player.
        Application.Quit(); // Chiude l'applicazione
    }
}
