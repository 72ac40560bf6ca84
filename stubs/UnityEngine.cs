// Stand-in for the Unity engine, the host of these mods: only what the scripts and the example use.
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class TooltipAttribute : System.Attribute { public TooltipAttribute(string tooltip) { } }

public static class VectorExtensions
{
    extension(Vector3 vector)
    {
        public static Vector3 zero => Vector3.Zero;
        public float magnitude => vector.Length();
    }
}

public class GameObject
{
    public string name;
    public Transform transform;
    List<Component> components = new();

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value) => components.ForEach(c => c.Call(methodName, value));
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string name => gameObject.name;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string methodName, params object[] args) =>
        GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    public Transform parent;
    /// <summary>
    /// In this stub position is a plain field that setting or moving a parent never changes, unlike
    /// Unity, where position is in world space and follows the parent.
    /// </summary>
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Transform root => parent?.root ?? this;
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
}

public class Collider : Component { }

public class Collision { public GameObject gameObject; }

public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;
    public float mass = 1;
    /// <summary>
    /// In this stub velocity changes at once by force / mass times the last step's delta, unlike
    /// Unity, which applies the force during its physics step.
    /// </summary>
    public void AddForce(Vector3 force) => velocity += force / mass * MonoBehaviour.deltaTime;
}

public static class Physics { public static Vector3 gravity = new(0, -9.81f, 0); }

public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public class MonoBehaviour : Component
{
    static List<MonoBehaviour> behaviours = new();
    static List<(float due, IEnumerator routine)> waiting = new();
    internal static float time, deltaTime;

    public MonoBehaviour() => behaviours.Add(this);

    public static void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
    }

    public static void Step(float seconds)
    {
        time += deltaTime = seconds;
        behaviours.ForEach(b => b.Call("Update"));
        foreach (var wait in waiting.FindAll(w => w.due <= time))
        {
            waiting.Remove(wait);
            StartCoroutine(wait.routine);
        }
    }
}
