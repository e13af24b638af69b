// Stands in for the Unity engine: the members that src/ calls, and the engine's part that plays a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        var clone = new GameObject(original.name) { tag = original.tag };
        clone.transform.position = position;
        // The rotation argument is ignored here, unlike Unity, which applies it to the clone.
        foreach (var c in original.components)
            clone.Add((Component)c.MemberwiseClone());
        return clone;
    }

    public static void Destroy(GameObject obj, float t = 0f) => obj.dieAt = Time.time + t;
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    public bool activeSelf = true;
    internal List<Component> components = new();
    internal bool started;
    internal float dieAt = float.MaxValue;

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        foreach (var type in components)
            Add((Component)Activator.CreateInstance(type));
        Engine.objects.Add(this);
    }

    internal void Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var b in components.OfType<MonoBehaviour>())
        {
            var m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A method name that no component has is skipped silently here, whereas Unity's
            // default option logs an error.
            m?.Invoke(b, m.GetParameters().Length > 0 ? new[] { value } : null);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            Engine.routines.Add(routine);
    }
}

public class Transform
{
    public Vector2 position;
    public Quaternion rotation;
    public void Translate(Vector2 translation) => position += translation;
}

public struct Quaternion { }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static Vector2 up => new(0f, 1f);
    public static Vector2 zero => new();
    public static Vector2 operator -(Vector2 a) => new(-a.x, -a.y);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
}

public static class Time { public static float deltaTime, time; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public class WaitForSeconds { internal float until; public WaitForSeconds(float seconds) => until = Time.time + seconds; }

public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component
{
    /// <summary>
    /// Nothing here moves the transform by velocity or applies gravityScale, unlike Unity's physics
    /// step.
    /// </summary>
    public Vector2 velocity;
    public float gravityScale = 1f;
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public class Renderer : Component { public bool enabled = true; }

public class Collision2D
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public enum KeyCode { Space }

public static class Input
{
    public static List<object> pressed = new();
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    public static bool GetMouseButtonDown(int button) => pressed.Contains(button);
}

/// <summary>
/// This ends the process here; Unity ignores Quit in the editor.
/// </summary>
public static class Application { public static void Quit() => Environment.Exit(0); }

public static class Engine
{
    public static List<GameObject> objects = new();
    public static List<IEnumerator> routines = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (var o in objects.FindAll(o => o.activeSelf))
        {
            if (!o.started)
                o.SendMessage("Start");
            o.started = true;
            o.SendMessage("Update");
        }
        foreach (var e in routines.ToArray())
            if (!(e.Current is WaitForSeconds w && w.until > Time.time) && !e.MoveNext())
                routines.Remove(e);
        objects.RemoveAll(o => o.dieAt <= Time.time);
        Input.pressed.Clear();
    }
}
