// The two scenes of the build settings, built in code with the values that the Inspector would set.
using UnityEngine;

/// <summary>
/// Builds the build-settings scenes in code, with the values the Inspector would set.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// This is Terreno's layer. The player's ground mask is the matching bit, 1 &lt;&lt; 8 = 256,
    /// which OverlapCircle tests against each collider's layer.
    /// </summary>
    public const int GroundLayer = 8;

    /// <summary>
    /// Each entry builds one scene's objects. A scene load first destroys the old objects, then
    /// calls the entry.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["Menu"] = () => new GameObject("Canvas").AddComponent<menu>();
        Engine.Scenes["Scena1"] = Scena1;
    }

    /// <summary>
    /// Colliders are boxes centred on their object, so x and y give the centre. Terreno at 17.5
    /// with width 45 spans x -5 to 40 and has its top at y 0, where the player's box, centre 0.5
    /// and height 1, rests.
    /// </summary>
    static GameObject Box(string name, float x, float y, float width, float height, bool trigger)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        var box = go.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return go;
    }

    static Transform Point(string name, float x, float y)
    {
        var point = new GameObject(name).transform;
        point.position = new Vector3(x, y, 0);
        return point;
    }

    static void Scena1()
    {
        Box("Terreno", 17.5f, -1, 45, 2, false).layer = GroundLayer;

        var player = Box("Player", 0, 0.5f, 1, 1, false);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        var controller = player.AddComponent<PlayerController>();
        controller.anim = player.AddComponent<Animator>();
        controller.speed = 5;
        controller.jumpForce = 8;
        // The parent is set before the position, so the world origin is stored as a local offset
        // of (0, -0.5). The check therefore stays at the player's feet as the player moves.
        controller.groundCheck = new GameObject("groundCheck").transform;
        controller.groundCheck.parent = player.transform;
        controller.groundCheck.position = Vector3.zero;
        controller.checkRadius = 0.05f;
        controller.whatIsGround = 1 << GroundLayer;

        var audio = new GameObject("AudioManager");
        audio.AddComponent<AudioManager>();
        audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioSource>();

        var camera = new GameObject("Main Camera").AddComponent<CameraFollow>();
        camera.Player = player.transform;
        camera.offsetY = 2;
        camera.offsetZ = -10;

        Box("Moneta", 2, 0.5f, 0.5f, 0.5f, true).AddComponent<Collezionabile>();
        Box("Vita", 4, 0.5f, 0.5f, 0.5f, true).AddComponent<Collezionabile>().isLife = true;
        foreach (var x in new[] { 8f, 25f })
        {
            var checkPoint = Box("CheckPoint", x, 1, 0.5f, 2, true);
            checkPoint.tag = "CheckPoint";
            checkPoint.AddComponent<CheckPoint>();
        }

        // The trap starts at startpos, three units under the ground's top.
        var trap = new GameObject("NemicoAComparsa").AddComponent<NemicoAComparsa>();
        trap.startpos = Point("startpos", 14, -3);
        trap.pos1 = Point("pos1", 14, 0.5f);
        trap.pos2 = Point("pos2", 14, 2);
        trap.speed = 10;
        trap.transform.position = trap.startpos.position;
        Box("triggerNemicoAComparsa", 11, 1, 1, 2, true).AddComponent<triggerNemicoAComparsa>().enemyRef = trap;

        var enemy = new GameObject("Nemico").AddComponent<Nemico>();
        enemy.transform.position = new Vector3(20, 0.5f, 0);
        enemy.pos1 = Point("pos1", 18, 0.5f);
        enemy.pos2 = Point("pos2", 22, 0.5f);
        enemy.speed = 2;
        // The head is parented before it is placed, so its world position (20, 1.3) becomes a
        // local offset of (0, 0.8) and it moves with the enemy. Destroying the enemy destroys the
        // head too.
        var head = Box("NemicoTesta", 0, 0, 1, 0.4f, true);
        head.transform.parent = enemy.transform;
        head.transform.position = new Vector3(20, 1.3f, 0);
        head.AddComponent<NemicoTesta>().TuttoilNemico = enemy.gameObject;

        var pauseMenu = new GameObject("PauseMenu");
        // Inactive objects get no messages and no collisions, so the pause menu stays inert while
        // hidden.
        pauseMenu.SetActive(false);
        new GameObject("Canvas").AddComponent<pause>().pauseMenu = pauseMenu;
    }
}
