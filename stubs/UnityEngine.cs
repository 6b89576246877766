// Stands in for the Unity engine, not rebuilt here: only what src/ and example/ call.
namespace UnityEngine;

using System.Collections.Generic;

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name;
    public Transform transform;
    public Renderer renderer;
    public AudioSource audio;
    public Rigidbody rigidbody;

    public GameObject(string name)
    {
        this.name = name;
        transform = new() { gameObject = this };
        scene.Add(this);
    }

    public static GameObject Find(string name) => scene.Find(found => found.name == name);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Renderer renderer => gameObject.renderer;
    public AudioSource audio => gameObject.audio;
    public Rigidbody rigidbody => gameObject.rigidbody;

    /// <summary>
    /// Only a null test; Unity's also gives false for destroyed objects.
    /// </summary>
    public static implicit operator bool(Component component) => component != null;

    /// <summary>
    /// Ignores position and rotation and adds fresh empty renderer and rigidbody, where Unity
    /// places the clone and copies every component's values.
    /// </summary>
    public static Component Instantiate(Component original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new(original.gameObject.name);
        if (original.renderer)
            copy.renderer = new();
        if (original.rigidbody)
            copy.rigidbody = new();
        return copy.transform;
    }
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
}

public class Renderer : Component
{
    public Material material = new();
}

public class Material : Dictionary<string, Color>
{
    public void SetColor(string name, Color color) => this[name] = color;
    public Color GetColor(string name) => this.GetValueOrDefault(name);
}

public class AudioSource : Component
{
    public float pitch;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public record WaitForSeconds(float seconds);

public record struct Color(float r, float g, float b, float a);

public record struct Vector3(float x, float y, float z);

public struct Quaternion
{
}

public static class Random
{
    public static float value => System.Random.Shared.NextSingle();
    public static float Range(float min, float max) => min + value * (max - min);
}
