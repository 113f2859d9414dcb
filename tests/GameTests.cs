using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in a new Scena1, built by the example's scene builder.
public class GameTests
{
    /// <summary>
    /// Looked up on every use, so after a reload it gives the new player.
    /// </summary>
    static PlayerController Player => Find<PlayerController>();

    public GameTests()
    {
        Scenes.Register();
        Time.timeScale = 1;
        Engine.Quit = false;
        Load("Scena1");
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>
    /// The frame's physics step moves the body before it checks triggers, so the overlap is tested
    /// where the player ends up, not exactly where it was put.
    /// </summary>
    static void PlayerTo(Vector3 position)
    {
        Player.transform.position = position;
        Engine.Frame();
    }

    [Fact]
    public void MenuPlayLoadsTheLevelAndQuitQuits()
    {
        Load("Menu");
        var mainMenu = Find<menu>();
        mainMenu.PlayGame("Scena1");
        Engine.Frame();
        Assert.Equal("Scena1", Engine.Scene);
        Assert.NotNull(Player);
        mainMenu.QuitGame();
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void PauseStopsTimeAndResumeRestoresItThenMenuGoesBack()
    {
        var pauseScript = Find<pause>();
        pauseScript.Pause();
        Assert.True(pauseScript.pauseMenu.activeSelf);
        Hold(1, KeyCode.RightArrow);
        Assert.Equal(0, Player.transform.position.x);
        pauseScript.Resume();
        Assert.False(pauseScript.pauseMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);
        pauseScript.Pause();
        pauseScript.PlayGame("Menu");
        Engine.Frame();
        Assert.Equal("Menu", Engine.Scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RightArrowWalksAtSpeed()
    {
        Hold(1, KeyCode.RightArrow);
        Assert.Equal(Player.speed, Player.transform.position.x, 0);
    }

    [Fact]
    public void XJumpsWithItsSoundAndNotAgainUntilLanded()
    {
        Hold(Engine.FrameTime, KeyCode.X);
        Assert.True(Player.anim.GetBool("IsJumping"));
        Assert.True(AudioManager.audioManag[1].isPlaying);
        Engine.Run(0.3f);
        var body = Player.GetComponent<Rigidbody2D>();
        var rising = body.linearVelocity.y;
        Hold(Engine.FrameTime, KeyCode.X);
        // Gravity takes about 0.16 off vy each frame, so a refused press leaves vy below the value
        // read 0.3 s in.
        Assert.True(body.linearVelocity.y < rising);
        Engine.Run(2);
        Assert.False(Player.anim.GetBool("IsJumping"));
        Hold(Engine.FrameTime, KeyCode.X);
        Assert.True(body.linearVelocity.y > rising);
    }

    [Fact]
    public void FallingBelowMinus50DiesAndRestartsTheLevelAfter4Seconds()
    {
        var fallen = Player;
        PlayerTo(new Vector3(0, -51, 0));
        Assert.True(fallen.anim.GetBool("morte"));
        Assert.True(PlayerController.isDead);
        // The 3.9 s and 0.2 s runs bracket the 4 s restart: the same player remains just before
        // it, and a new one exists just after.
        Engine.Run(3.9f);
        Assert.Same(fallen, Player);
        Engine.Run(0.2f);
        Assert.NotSame(fallen, Player);
        Assert.Equal("Scena1", Engine.Scene);
    }

    [Fact]
    public void CheckPointGivesTheOriginThenTheFirstActivatedInListOrder()
    {
        Assert.Equal(Vector3.zero, CheckPoint.GetActiveCheckPointposition());
        PlayerTo(new Vector3(25, 0.5f, 0));
        Assert.Equal(new Vector3(25, 1, 0), CheckPoint.GetActiveCheckPointposition());
        // The checkpoint at 8 was created before the one at 25, so it comes first in object order
        // even though the player reached it second.
        PlayerTo(new Vector3(8, 0.5f, 0));
        Assert.Equal(new Vector3(8, 1, 0), CheckPoint.GetActiveCheckPointposition());
    }

    [Fact]
    public void PickupsAddACoinAndALifeAndDisappear()
    {
        int moneta = GameManager.Moneta, vita = GameManager.Vita;
        Hold(1, KeyCode.RightArrow);
        Assert.Equal(moneta + 1, GameManager.Moneta);
        Assert.Equal(vita + 1, GameManager.Vita);
        // Find skips only destroyed objects, so this holds only if both pickups' objects were
        // destroyed.
        Assert.Null(Find<Collezionabile>());
    }

    [Fact]
    public void NemicoPatrolsFromPos1ToPos2()
    {
        var enemy = Find<Nemico>();
        Engine.Run(1);
        // From x 20, 1 s at 2 units per second reaches pos1 at 18, and 2 s more cover the 4 units
        // to pos2 at 22.
        Assert.Equal(enemy.pos1.position.x, enemy.transform.position.x, 0);
        Engine.Run(2);
        Assert.Equal(enemy.pos2.position.x, enemy.transform.position.x, 0);
    }

    [Fact]
    public void TouchingTheHeadRemovesTheWholeEnemy()
    {
        // Destroying the enemy also destroys the head, its child, so neither can be found.
        PlayerTo(Find<NemicoTesta>().transform.position);
        Assert.Null(Find<Nemico>());
        Assert.Null(Find<NemicoTesta>());
    }

    [Fact]
    public void TheTrapTriggerBringsTheEnemyOutToPos1AndBack()
    {
        var trap = Find<NemicoAComparsa>();
        PlayerTo(new Vector3(11, 0.5f, 0));
        var highest = trap.transform.position.y;
        // Samples the height before each of 60 frames. The exact equalities need the trap to stop
        // exactly on pos1 and then on startpos.
        for (var frame = 0; frame < 60; frame++, Engine.Frame())
            highest = Math.Max(highest, trap.transform.position.y);
        Assert.Equal(trap.pos1.position.y, highest);
        Assert.Equal(trap.startpos.position, trap.transform.position);
    }

    [Fact]
    public void CameraKeepsThePlayerPlusItsOffsets()
    {
        Hold(1, KeyCode.RightArrow);
        var camera = Find<CameraFollow>();
        Assert.Equal(Player.transform.position + new Vector3(camera.offsetX, camera.offsetY, camera.offsetZ), camera.transform.position);
    }
}
