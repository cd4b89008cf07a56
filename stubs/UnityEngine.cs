// Plain stand-in for the Unity engine: only what the scripts and the example use.
using System.Reflection;

namespace UnityEngine;

public class HeaderAttribute(string header) : Attribute { }
public class SerializeField : Attribute { }
public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }
public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    /// <summary>
    /// A zero vector gives NaN here, while Unity returns Vector3.zero.
    /// </summary>
    public Vector3 normalized => this * (1 / magnitude);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x}, {y}, {z})";
}

public class Component { public GameObject gameObject; public T GetComponent<T>() => gameObject.GetComponent<T>(); }

public class MonoBehaviour : Component { }

public class GameObject
{
    public string name;
    List<Component> components;

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        components = types.Select(t => (Component)Activator.CreateInstance(t)).ToList();
        components.ForEach(c => c.gameObject = this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Components lacking the method are skipped silently, whereas Unity by default logs an error
    /// when no component receives the message.
    /// </summary>
    public void SendMessage(string methodName) => components.ForEach(c =>
        c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));
}

public class Rigidbody : Component { public Vector3 linearVelocity; }
public class SpriteRenderer : Component { public bool flipX; }
public class Animator : Component { public float speed = 1; public string state; public void Play(string stateName) => state = stateName; }
public class AudioClip { }
public enum AudioRolloffMode { Logarithmic, Linear }

public class AudioSource : Component
{
    public float spatialBlend, minDistance = 1, maxDistance = 500, dopplerLevel = 1;
    public AudioRolloffMode rolloffMode;
    public AudioClip clip;
    public bool loop, isPlaying;
    public void Play() => isPlaying = true;
    public void PlayOneShot(AudioClip clip) => Play();
    public void Stop() => isPlaying = false;
}
