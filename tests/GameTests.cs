using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts in a new Scena1, built by the example's scene builder.</summary>
public class GameTests
{
    static PlayerController Player => Object.FindFirstObjectByType<PlayerController>();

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

    static void Hold(KeyCode key, float seconds)
    {
        Engine.Key(key, true);
        Engine.Run(seconds);
        Engine.Key(key, false);
    }

    [Fact]
    public void MenuPlayLoadsTheLevelAndQuitQuits()
    {
        Load("Menu");
        var mainMenu = Object.FindFirstObjectByType<menu>();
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
        var pauseScript = Object.FindFirstObjectByType<pause>();
        pauseScript.Pause();
        Assert.True(pauseScript.pauseMenu.activeSelf);
        Hold(KeyCode.RightArrow, 1);
        Assert.Equal(0, Player.transform.position.x);
        pauseScript.Resume();
        Assert.False(pauseScript.pauseMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);
        pauseScript.PlayGame("Menu");
        Engine.Frame();
        Assert.Equal("Menu", Engine.Scene);
    }

    [Fact]
    public void RightArrowWalksAtSpeed()
    {
        Hold(KeyCode.RightArrow, 1);
        Assert.Equal(Player.speed, Player.transform.position.x, 0);
    }

    [Fact]
    public void XJumpsWithItsSoundAndNotAgainUntilLanded()
    {
        Hold(KeyCode.X, Engine.FrameTime);
        Assert.True(Player.anim.GetBool("IsJumping"));
        Assert.True(AudioManager.audioManag[1].isPlaying);
        Engine.Run(0.3f);
        var body = Player.GetComponent<Rigidbody2D>();
        var rising = body.linearVelocity.y;
        Hold(KeyCode.X, Engine.FrameTime);
        Assert.True(body.linearVelocity.y < rising);
        Engine.Run(2);
        Assert.False(Player.anim.GetBool("IsJumping"));
        Hold(KeyCode.X, Engine.FrameTime);
        Assert.True(body.linearVelocity.y > rising);
    }

    [Fact]
    public void FallingBelowMinus50DiesAndRestartsTheLevelAfter4Seconds()
    {
        var fallen = Player;
        fallen.transform.position = new Vector3(0, -51, 0);
        Engine.Frame();
        Assert.True(fallen.anim.GetBool("morte"));
        Assert.True(PlayerController.isDead);
        Engine.Run(3.9f);
        Assert.Same(fallen, Player);
        Engine.Run(0.2f);
        Assert.NotSame(fallen, Player);
        Assert.Equal("Scena1", Engine.Scene);
    }
}
