// Stand-in for the Unity engine, a host program that is not rebuilt: only the members that the game's
// scripts, the example and the tests call. Engine.cs holds the engine's part, the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destroyed;

    /// <summary>
    /// Marks the object gone at once and leaves a destroyed component in its object's list. Unity
    /// instead destroys after the current Update loop and removes the component.
    /// </summary>
    public static void Destroy(Object obj)
    {
        obj.destroyed = true;
        if (obj is GameObject go)
            foreach (var child in Engine.objects.Where(o => o.transform.parent == go.transform).ToList())
                Destroy(child);
    }

    /// <summary>
    /// Includes inactive objects, unlike Unity, whose default skips them.
    /// </summary>
    public static T FindFirstObjectByType<T>() =>
        Engine.objects.Where(o => o).SelectMany(o => o.GetComponents<T>()).FirstOrDefault();

    public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
}

public class GameObject : Object
{
    public Transform transform;
    public string tag = "Untagged";
    public int layer;
    bool active = true;
    readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public bool activeSelf => active;
    public void SetActive(bool value) => active = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
    public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    public bool CompareTag(string tag) => this.tag == tag;

    /// <summary>
    /// Also returns inactive objects, unlike Unity, which returns only active ones.
    /// </summary>
    public static GameObject[] FindGameObjectsWithTag(string tag) =>
        Engine.objects.Where(o => o && o.tag == tag).ToArray();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Transform parent;
    Vector3 local;

    public Vector3 position
    {
        // Uses the parent's position plus the offset only, while Unity also applies the parent's
        // rotation and scale.
        get => parent ? parent.position + local : local;
        set => local = parent ? value - parent.position : value;
    }
}

public class MonoBehaviour : Component
{
    internal bool started;
    public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }

    public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta) =>
        Vector3.MoveTowards(current, target, maxDistanceDelta);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3(0, 0, 0);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var d = target - current;
        var length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
    }
}

public class Rigidbody2D : Component
{
    public Vector2 linearVelocity;
}

// A box centred on its object.
public class Collider2D : Component
{
    public Vector2 size = new(1, 1);
    public bool isTrigger;
}

public class Animator : Component
{
    readonly Dictionary<string, bool> bools = new();
    public string state;
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    public void Play(string stateName) => state = stateName;
}

public class AudioSource : Component
{
    public bool isPlaying;
    /// <summary>
    /// isPlaying never goes back to false here, unlike Unity, where it clears when the clip ends.
    /// </summary>
    public void Play() => isPlaying = true;
}

public enum KeyCode { Space, X, LeftArrow, RightArrow }

public static class Input
{
    internal static readonly HashSet<KeyCode> held = new(), pressed = new();
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

    public static float GetAxis(string axisName) => axisName != "Horizontal" ? 0
        : (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
}

public static class Time
{
    public static float timeScale = 1;
    public static float deltaTime => Engine.FrameTime * timeScale;
}

public static class Application
{
    public static void Quit() => Engine.Quit = true;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public struct LayerMask
{
    public int value;
    public static implicit operator int(LayerMask mask) => mask.value;
    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
}

public class WaitForSeconds
{
    internal readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Physics2D
{
    public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
        Engine.Colliders().FirstOrDefault(c =>
        {
            var o = c.transform.position;
            float dx = Math.Max(Math.Abs(point.x - o.x) - c.size.x / 2, 0), dy = Math.Max(Math.Abs(point.y - o.y) - c.size.y / 2, 0);
            return (layerMask & 1 << c.gameObject.layer) != 0 && dx * dx + dy * dy <= radius * radius;
        });
}
