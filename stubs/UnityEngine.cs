// Stands in for the Unity engine: the members that are called, a frame loop and box physics.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 zero => new(0, 0, 0);
    public static Vector3 up => new(0, 1, 0);

    public void Normalize()
    {
        float length = MathF.Sqrt(x * x + y * y + z * z);
        this = length > 1e-5f ? this * (1 / length) : zero;
    }

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}

public struct Quaternion
{
    N.Quaternion q;

    public static Quaternion identity => new() { q = N.Quaternion.Identity };

    public static Quaternion Euler(float x, float y, float z) =>
        new() { q = N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };

    public static Quaternion operator *(Quaternion a, Quaternion b) => new() { q = a.q * b.q };

    public static Vector3 operator *(Quaternion a, Vector3 v)
    {
        var r = N.Vector3.Transform(new(v.x, v.y, v.z), a.q);
        return new(r.X, r.Y, r.Z);
    }
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public class Object
{
    /// <summary>
    /// The copy gets no children and an empty name, unlike Unity, which clones the whole hierarchy.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
    {
        var copy = new GameObject("") { tag = original.tag };
        foreach (var component in original.gameObject.components.Skip(1))
            copy.AddComponent((Component)component.MemberwiseClone());
        copy.transform.position = position;
        copy.transform.localRotation = rotation;
        return copy.GetComponent<T>();
    }

    /// <summary>
    /// A Component argument throws here, unlike Unity, which then removes just that component.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => ((GameObject)obj).due = Engine.time + t;
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public Transform transform;
    internal List<Component> components = new();
    internal float due = float.MaxValue;

    public GameObject(string name)
    {
        transform = AddComponent<Transform>();
        Engine.scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() => AddComponent(new T());

    public T AddComponent<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }
}

public class MonoBehaviour : Component
{
}

public class ScriptableObject
{
}

public class Texture2D
{
}

public class Transform : Component
{
    public Vector3 localPosition;
    public Quaternion localRotation = Quaternion.identity;
    Transform parent;
    List<Transform> children = new();

    /// <summary>
    /// The local position is kept as it is, so the world position changes, unlike Unity's
    /// SetParent, which keeps the world position by default.
    /// </summary>
    public void SetParent(Transform parent)
    {
        this.parent = parent;
        parent.children.Add(this);
    }

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
        // The value is stored as the local position even under a parent, unlike Unity, which
        // converts it from world space.
        set => localPosition = value;
    }

    public Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;
    public Vector3 forward => rotation * new Vector3(0, 0, 1);
    public Vector3 right => rotation * new Vector3(1, 0, 0);
    public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
    public IEnumerator<Transform> GetEnumerator() => children.GetEnumerator();
}

public class Rigidbody : Component
{
    public Vector3 linearVelocity;

    /// <summary>
    /// The mode is ignored and the force is added straight to the velocity.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => linearVelocity += force;
}

public class BoxCollider : Component
{
    public Vector3 size;
}

public class Collision
{
    public GameObject gameObject;
}

public enum KeyCode { Space }
public enum ForceMode { Impulse }
public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
}

public static class Time
{
    public const float deltaTime = 0.02f;
}

public static class Input
{
    public static Dictionary<string, float> values = new();

    public static float GetAxis(string name) => values.GetValueOrDefault(name);
    public static float GetAxisRaw(string name) => GetAxis(name);
    /// <summary>
    /// This is true on every frame the name is set, unlike Unity, which reports only the frame the
    /// button goes down.
    /// </summary>
    public static bool GetButtonDown(string name) => values.ContainsKey(name);
    public static bool GetKey(KeyCode key) => values.ContainsKey(key.ToString());
}

public static class Engine
{
    public static List<GameObject> scene = new();
    public static float time;
    static HashSet<MonoBehaviour> started = new();

    public static void Frame()
    {
        var scripts = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        foreach (var message in new[] { "Start", "Update", "FixedUpdate" })
            foreach (var script in scripts)
                if (message != "Start" || started.Add(script))
                    Send(script, message);

        var boxes = scene.Where(g => g.GetComponent<BoxCollider>() != null).ToList();
        foreach (var body in boxes.SelectMany(g => g.components.OfType<Rigidbody>()))
        {
            body.linearVelocity.y -= 9.81f * Time.deltaTime;
            body.transform.position += body.linearVelocity * Time.deltaTime;
        }
        foreach (var (a, b) in boxes.SelectMany(a => boxes.Where(b => a != b && Overlap(a, b)).Select(b => (a, b))).ToList())
            Touch(a, b);

        scene.RemoveAll(g => g.due <= time);
        time += Time.deltaTime;
        Input.values.Clear();
    }

    static Vector3 Half(GameObject g) => g.GetComponent<BoxCollider>().size * 0.5f;

    static bool Overlap(GameObject a, GameObject b)
    {
        Vector3 d = a.transform.position - b.transform.position, reach = Half(a) + Half(b);
        return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
    }

    static void Touch(GameObject a, GameObject b)
    {
        var body = a.GetComponent<Rigidbody>();
        float top = b.transform.position.y + Half(b).y;
        if (body != null && b.GetComponent<Rigidbody>() == null && a.transform.position.y > top)
        {
            body.linearVelocity.y = 0;
            a.transform.localPosition.y = top + Half(a).y;
        }
        // OnCollisionEnter is sent on every frame two boxes overlap, unlike Unity, which sends it
        // once when contact begins.
        foreach (var script in a.components.OfType<MonoBehaviour>())
            Send(script, "OnCollisionEnter", new Collision { gameObject = b });
    }

    static void Send(MonoBehaviour script, string message, params object[] args) =>
        script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
}
