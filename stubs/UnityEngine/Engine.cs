// Stand-in for the Unity engine's part, the host that runs the scripts: its state and a plain frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public const float FrameTime = 1f / 60;
    // The scenes of the build settings, by name; each builds its objects.
    public static readonly Dictionary<string, Action> Scenes = new();
    public static string Scene;
    public static bool Quit;
    internal static string next;
    internal static readonly List<GameObject> objects = new();
    static readonly List<Routine> routines = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    // A key goes down or up; a key that goes down counts as pressed in the next frame.
    public static void Key(KeyCode key, bool down)
    {
        if (!down)
            Input.held.Remove(key);
        else if (Input.held.Add(key))
            Input.pressed.Add(key);
    }

    // One frame: a pending scene load, Awake and Start, Update, coroutines, physics, LateUpdate.
    public static void Frame()
    {
        if (next != null)
        {
            objects.ForEach(Object.Destroy);
            objects.Clear();
            Scene = next;
            next = null;
            Scenes[Scene]();
        }
        var scripts = Live().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        var fresh = scripts.Where(s => !s.started).ToList();
        fresh.ForEach(s => s.started = true);
        Send(fresh, "Awake");
        Send(fresh, "Start");
        var waiting = routines.ToList();
        Send(scripts, "Update");
        foreach (var routine in waiting)
            if (!routine.Step())
                routines.Remove(routine);
        Physics();
        Send(scripts, "LateUpdate");
        Input.pressed.Clear();
        objects.RemoveAll(o => o.destroyed);
    }

    public static void Run(float seconds)
    {
        for (var t = 0f; t < seconds; t += FrameTime)
            Frame();
    }

    static IEnumerable<GameObject> Live() => objects.Where(o => o && o.activeSelf).ToList();

    internal static IEnumerable<Collider2D> Colliders() => Live().SelectMany(o => o.GetComponents<Collider2D>());

    // Calls the message, found by name as the engine does, on each script whose object is live.
    static void Send(IEnumerable<MonoBehaviour> scripts, string message, params object[] args)
    {
        foreach (var script in scripts.ToList())
            if (script.gameObject && script.gameObject.activeSelf)
                script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(script, args);
    }

    static bool Overlap(Collider2D a, Vector3 at, Collider2D b)
    {
        var o = b.transform.position;
        return Math.Abs(at.x - o.x) * 2 < a.size.x + b.size.x && Math.Abs(at.y - o.y) * 2 < a.size.y + b.size.y;
    }

    // Bodies move and fall, rest on solid colliders, and enter triggers.
    static void Physics()
    {
        var colliders = Colliders().ToList();
        var bodies = Live().SelectMany(o => o.GetComponents<Rigidbody2D>()).ToList();
        foreach (var body in bodies)
        {
            var box = body.GetComponent<Collider2D>();
            var from = body.transform.position;
            body.linearVelocity.y -= 9.81f * Time.deltaTime;
            var to = from + (Vector3)body.linearVelocity * Time.deltaTime;
            foreach (var solid in colliders)
            {
                var top = solid.transform.position.y + solid.size.y / 2;
                if (box && !solid.isTrigger && solid.gameObject != body.gameObject && Overlap(box, to, solid)
                    && body.linearVelocity.y <= 0 && from.y - box.size.y / 2 >= top - 0.01f)
                {
                    to.y = top + box.size.y / 2;
                    body.linearVelocity.y = 0;
                }
            }
            body.transform.position = to;
        }
        var now = new HashSet<(Collider2D, Collider2D)>();
        foreach (var box in bodies.Select(b => b.GetComponent<Collider2D>()).Where(b => b))
            foreach (var trigger in colliders.Where(c => c.isTrigger && c.gameObject != box.gameObject))
                if (Overlap(box, box.transform.position, trigger) && now.Add((box, trigger)) && !touching.Contains((box, trigger)))
                {
                    Send(box.gameObject.GetComponents<MonoBehaviour>(), "OnTriggerEnter2D", trigger);
                    Send(trigger.gameObject.GetComponents<MonoBehaviour>(), "OnTriggerEnter2D", box);
                }
        touching = now;
    }

    internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
    {
        var routine = new Routine { owner = owner, body = body };
        if (routine.Step())
            routines.Add(routine);
    }

    // A coroutine: null waits a frame, WaitForSeconds waits scaled time; it ends with its object.
    class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator body;
        float wait;

        public bool Step()
        {
            if (!owner.gameObject || (wait -= Time.deltaTime) > 0)
                return owner.gameObject;
            if (!body.MoveNext())
                return false;
            wait = body.Current is WaitForSeconds w ? w.seconds : 0;
            return true;
        }
    }
}
