// The start: the engine's part that the editor and a player would do. It loads the menu, then plays through
// every job with the keys and buttons a player would use, printing after each step what changed.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program
{
    static void Show(string step)
    {
        Console.WriteLine($"-- {step}");
        if (Engine.Quit)
        {
            Console.WriteLine("   the application has quit");
            return;
        }
        var pauseScript = Object.FindFirstObjectByType<pause>();
        Console.WriteLine($"   scene {Engine.Scene}, timeScale {Time.timeScale}, pause menu shown {pauseScript?.pauseMenu.activeSelf}");
        var player = Object.FindFirstObjectByType<PlayerController>();
        if (player == null)
            return;
        var enemy = Object.FindFirstObjectByType<Nemico>();
        Console.WriteLine($"   player {player.transform.position} vy {player.GetComponent<Rigidbody2D>().linearVelocity.y:0.00}, "
            + $"IsJumping {player.anim.GetBool("IsJumping")}, state {player.anim.state}, jump sound {AudioManager.audioManag?[1].isPlaying}, "
            + $"morte {player.anim.GetBool("morte")}, isDead {PlayerController.isDead}");
        Console.WriteLine($"   Moneta {GameManager.Moneta}, Vita {GameManager.Vita}, active checkpoint {(CheckPoint.CheckPointlist == null ? "(no list)" : CheckPoint.GetActiveCheckPointposition())}, "
            + $"camera {Object.FindFirstObjectByType<CameraFollow>().transform.position}, "
            + $"Nemico {(enemy ? enemy.transform.position.ToString() : "gone")}, trap {Object.FindFirstObjectByType<NemicoAComparsa>().transform.position}");
    }

    static void Walk(float seconds, bool jumping = false)
    {
        Engine.Key(KeyCode.RightArrow, true);
        Engine.Key(KeyCode.X, jumping);
        Engine.Run(seconds);
        Engine.Key(KeyCode.RightArrow, false);
        Engine.Key(KeyCode.X, false);
    }

    static void Jump()
    {
        Engine.Key(KeyCode.X, true);
        Engine.Frame();
        Engine.Key(KeyCode.X, false);
    }

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        Engine.Frame();
        Show("start: the main menu");
        Object.FindFirstObjectByType<menu>().PlayGame("Scena1");
        Engine.Run(0.5f);
        Show("Play: the level");
        Walk(1);
        Show("right arrow 1 s: walks over the coin and the life");
        Jump();
        Show("X: jumps");
        Engine.Run(0.3f);
        Jump();
        Show("X again, in the air: no new jump");
        Engine.Run(1.5f);
        Show("1.5 s later: landed");
        Jump();
        Show("X: jumps again");
        Engine.Run(2);
        Walk(1);
        Show("right arrow 1 s: past the first checkpoint");
        Walk(0.3f);
        Show("right arrow 0.3 s: into the trap's trigger, the trap comes out");
        Engine.Run(0.5f);
        Show("0.5 s later: the trap went back");
        Walk(2.5f, true);
        Show("right arrow and X 2.5 s: jumps onto the enemy's head");
        Walk(2);
        Show("right arrow 2 s: past the second checkpoint");
        var pauseScript = Object.FindFirstObjectByType<pause>();
        pauseScript.Pause();
        Walk(1);
        Show("Pause, then right arrow 1 s: nothing moves");
        pauseScript.Resume();
        Show("Resume");
        Walk(8);
        Show("right arrow 8 s: off the end of the level and below -50");
        Engine.Run(4);
        Show("4 s later: the level restarts");
        Object.FindFirstObjectByType<pause>().PlayGame("Menu");
        Engine.Frame();
        Show("PlayGame(\"Menu\"): back to the main menu");
        Object.FindFirstObjectByType<menu>().QuitGame();
        Show("Quit");
    }
}
