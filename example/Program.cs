// The start: does the engine's part that the editor and a player would do. It loads the menu, then plays
// through the game with the keys and buttons a player would use, printing after each step what changed.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Bundles the helpers the walkthrough needs: Find looks up a component, Show prints the state
/// after a step, and Hold presses keys over a span of frames.
/// </summary>
public static class Program
{
    /// <summary>
    /// Returns the first T on any object that is not destroyed, active or not, in creation order,
    /// or null when none exists.
    /// </summary>
    public static T Find<T>() => UnityEngine.Object.FindFirstObjectByType<T>();

    /// <summary>
    /// Prints the scene line on every step but the detail line only while a PlayerController
    /// exists. The Menu scene has none, and the Find calls after it would give null and throw when
    /// dereferenced. The enemy may already be destroyed, so its position falls back to "gone".
    /// </summary>
    static void Show(string step)
    {
        Console.WriteLine($"-- {step}\n   scene {Engine.Scene}, timeScale {Time.timeScale}, quit {Engine.Quit}");
        var player = Find<PlayerController>();
        if (!player)
            return;
        var enemy = Find<Nemico>();
        Console.WriteLine($"   pause menu shown {Find<pause>().pauseMenu.activeSelf}, player {player.transform.position}, "
            + $"vy {player.GetComponent<Rigidbody2D>().linearVelocity.y:0.00}, IsJumping {player.anim.GetBool("IsJumping")}, "
            + $"state {player.anim.state}, jump sound {AudioManager.audioManag[1].isPlaying}, morte {player.anim.GetBool("morte")}, "
            + $"isDead {PlayerController.isDead}\n   Moneta {GameManager.Moneta}, Vita {GameManager.Vita}, "
            + $"active checkpoint {CheckPoint.GetActiveCheckPointposition()}, "
            + $"camera {Find<CameraFollow>().transform.position}, Nemico {(enemy ? enemy.transform.position : "gone")}, "
            + $"trap {Find<NemicoAComparsa>().transform.position}");
    }

    /// <summary>
    /// Presses the keys, runs frames for the time, then releases them. A key counts as pressed only
    /// in its first frame, so Hold(Engine.FrameTime, KeyCode.X) is one frame with one press, and
    /// holding X for 2.5 s gives a single press, not repeated ones.
    /// </summary>
    public static void Hold(float seconds, params KeyCode[] keys)
    {
        Array.ForEach(keys, key => Engine.Key(key, true));
        Engine.Run(seconds);
        Array.ForEach(keys, key => Engine.Key(key, false));
    }

    public static void Main()
    {
        // Scenes must be registered first, because LoadScene ignores a name missing from
        // Engine.Scenes. LoadScene also only records the name, so the following Frame is what
        // builds the menu.
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        Engine.Frame();
        Show("start: the main menu");
        // A load requested here happens at the start of one of the frames that the next Run steps.
        Find<menu>().PlayGame("Scena1");
        Engine.Run(0.5f);
        Show("Play: the level");
        Hold(1, KeyCode.RightArrow);
        Show("right arrow 1 s: over the coin and the life");
        Hold(Engine.FrameTime, KeyCode.X);
        Show("X: jumps");
        Engine.Run(0.3f);
        Hold(Engine.FrameTime, KeyCode.X);
        Show("X again, in the air: no new jump");
        Engine.Run(1.5f);
        Show("1.5 s later: landed");
        Hold(Engine.FrameTime, KeyCode.X);
        Show("X: jumps again");
        Engine.Run(2);
        Hold(0.9f, KeyCode.RightArrow);
        Show("right arrow 0.9 s: past the first checkpoint");
        Hold(0.3f, KeyCode.RightArrow);
        Show("right arrow 0.3 s: into the trap's trigger, the trap comes out");
        Engine.Run(0.5f);
        Show("0.5 s later: the trap went back");
        Hold(2.5f, KeyCode.RightArrow, KeyCode.X);
        Show("right arrow and X 2.5 s: jumps onto the enemy's head");
        Hold(2, KeyCode.RightArrow);
        Show("right arrow 2 s: past the second checkpoint");
        Find<pause>().Pause();
        Hold(1, KeyCode.RightArrow);
        Show("Pause, then right arrow 1 s: nothing moves");
        Find<pause>().Resume();
        Show("Resume");
        Hold(6, KeyCode.RightArrow);
        Show("right arrow 6 s: off the end of the level and below -50");
        Engine.Run(4);
        Show("4 s later: the level restarts");
        Find<pause>().Pause();
        Find<pause>().PlayGame("Menu");
        // One frame is enough to carry out a pending scene load.
        Engine.Frame();
        Show("Pause, then PlayGame(\"Menu\"): back to the main menu, time running");
        Find<menu>().QuitGame();
        Show("Quit");
    }
}
