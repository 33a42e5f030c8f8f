// Stand-in for the Unity engine, which does not run here: only what src/ and the example use.
using System;
using System.Collections.Generic;
using System.Reflection;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public static readonly Vector3 zero;
}

public static class Time { public static float timeScale = 1; }

public class RequireComponentAttribute : Attribute { public RequireComponentAttribute(Type type) { } }

public class Component { public GameObject gameObject; }

public class Rigidbody : Component { public Vector3 velocity; }

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;

    public void LookAt(Vector3 target)
    {
        float x = target.x - position.x, y = target.y - position.y, z = target.z - position.z;
        rotation = Quaternion.CreateFromYawPitchRoll(MathF.Atan2(x, z), -MathF.Atan2(y, MathF.Sqrt(x * x + z * z)), 0);
    }
}

public class GameObject
{
    readonly List<Component> components = new();
    public readonly Transform transform = new();
    public bool activeSelf { get; private set; } = true;

    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    /// <summary>
    /// Checks only null; Unity's also gives false for destroyed objects.
    /// </summary>
    public static implicit operator bool(GameObject o) => o != null;
}

public class MonoBehaviour : Component
{
    float time;
    readonly List<(string name, float at)> invokes = new();

    public void Invoke(string name, float seconds) => invokes.Add((name, time + seconds));
    public void CancelInvoke(string name) => invokes.RemoveAll(i => i.name == name);
    /// <summary>
    /// Reaches only this component and ignores a missing method, unlike Unity, which calls every
    /// script on the GameObject and logs an error when none receives it.
    /// </summary>
    public void SendMessage(string name) =>
        GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

    public void Frame(float seconds)
    {
        time += seconds * Time.timeScale;
        foreach (var i in invokes.FindAll(i => i.at <= time))
            if (invokes.Remove(i)) SendMessage(i.name);
        SendMessage("Update");
    }
}
