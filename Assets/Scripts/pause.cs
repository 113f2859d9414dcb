using UnityEngine;
using UnityEngine.SceneManagement; // Per la funzionalità di caricamento delle scene

public class pause : MonoBehaviour
{
    public GameObject pauseMenu; // Assegnare nell'Inspector

    // Metodo per mettere in pausa il gioco
    public void Pause()
    {
        pauseMenu.SetActive(true); // Mostra il menu di pausa
        Time.timeScale = 0f; // Ferma il tempo del gioco
    }

    // Metodo per riprendere il gioco
    public void Resume()
    {
        pauseMenu.SetActive(false); // Nasconde il menu di pausa
        // Restores normal speed, undoing a timeScale of zero set while paused.
        Time.timeScale = 1f; // Riprendi il tempo del gioco
    }

    // Metodo per tornare al menu principale
    public void PlayGame(string sceneName)
    {
        Time.timeScale = 1f; // Riprendi il tempo del gioco
        SceneManager.LoadScene(sceneName); // Carica la scena del menu principale
    }
}
