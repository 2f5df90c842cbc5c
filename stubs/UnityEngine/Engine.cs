// Stand-in for the Unity engine, which can't run here: objects, components, input, logging and the
// frame loop, with only the members that the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>A copy of the object and of each of its components, in the scene, awake at once.</summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (var c in original.components)
        {
            var k = (Component)c.MemberwiseClone();
            k.gameObject = copy;
            copy.components.Add(k);
        }
        foreach (var k in copy.components) Engine.Send(k, "Awake");
        return copy;
    }

    /// <summary>No more messages or contacts; it leaves the scene at the end of the frame.</summary>
    public static void Destroy(GameObject obj) => obj.destroyed = true;
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public readonly Transform transform = new Transform();
    internal readonly List<Component> components = new List<Component>();
    internal bool destroyed;
    readonly bool prefab;

    /// <summary>A prefab is a template for Instantiate, outside the scene.</summary>
    public GameObject(string name, bool prefab = false)
    {
        this.name = name;
        this.prefab = prefab;
        transform.gameObject = this;
        if (!prefab) Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        if (!prefab) Engine.Send(c, "Awake");
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject FindGameObjectWithTag(string tag) =>
        Engine.objects.FirstOrDefault(o => o.tag == tag && !o.destroyed);
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public new string name => gameObject.name;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 up => rotation * new Vector3(0, 1, 0);
}

public class SpriteRenderer : Component
{
    public bool enabled = true;
}

public class Animator : Component
{
    /// <summary>The state played last.</summary>
    public string state;
    public void Play(string stateName) => state = stateName;
}

public enum KeyCode { Space }

/// <summary>Keys held in this frame, named a, d, s, w, f, space, right and mouse0.</summary>
public static class Input
{
    public static bool GetKey(string name) => Engine.held.Contains(name);
    public static bool GetKeyDown(string name) => GetKey(name) && !Engine.before.Contains(name);
    public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
    public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse" + button);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

/// <summary>The engine's own part, not a Unity API: the scene and one frame at a time.</summary>
public static partial class Engine
{
    internal const float step = 0.02f;
    public static readonly List<GameObject> objects = new List<GameObject>();
    internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
    static readonly HashSet<Component> started = new HashSet<Component>();

    /// <summary>Empties the scene, for a new level.</summary>
    public static void Reset()
    {
        objects.Clear();
        held.Clear();
        before.Clear();
        started.Clear();
        touching.Clear();
    }

    /// <summary>One frame with these keys held.</summary>
    public static void Frame(params string[] keys)
    {
        before = held;
        held = new HashSet<string>(keys);
        var live = objects.ToList();
        foreach (var c in live.SelectMany(o => o.components.ToList()))
            if (started.Add(c)) Send(c, "Start");
        Send(live, "FixedUpdate");
        Step(live);
        Send(live, "Update");
        Send(live, "LateUpdate");
        objects.RemoveAll(o => o.destroyed);
    }

    static void Send(List<GameObject> live, string message)
    {
        foreach (var o in live) Send(o, message);
    }

    static void Send(GameObject o, string message, object arg = null)
    {
        foreach (var c in o.components.ToList()) Send(c, message, arg);
    }

    /// <summary>Calls the message by name, private or not, with or without its parameter.</summary>
    internal static void Send(Component c, string message, object arg = null)
    {
        var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (m == null || c.gameObject.destroyed) return;
        try
        {
            m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
        }
    }
}
