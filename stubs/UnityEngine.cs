// Stand-in for the Unity engine (not rebuilt): the members the scripts and the start call. Rigidbody keeps
// velocities only (mass 1): no position, collisions, rotation or rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { B, R, UpArrow, DownArrow, RightArrow, LeftArrow }
    public enum ForceMode { Acceleration, Impulse }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    /// <summary>
    /// Directions are fixed in this stub, unlike Unity, where forward and up follow the object's
    /// rotation.
    /// </summary>
    public class Transform { public Vector3 forward = new(0, 0, 1), up = new(0, 1, 0); }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public readonly Transform transform = new();
        readonly List<Component> components = new();
        public GameObject(string name) { this.name = name; }
        public void SetActive(bool value) { activeSelf = value; }
        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SendMessage(string methodName)
        {
            foreach (var c in components)
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public override string ToString() => $"{gameObject.name} ({GetType().FullName})";
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public Vector3 linearVelocity, angularVelocity;
        static Vector3 Change(Vector3 v, ForceMode mode) => mode == ForceMode.Impulse ? v : v * Time.deltaTime;
        /// <summary>
        /// Force changes the velocity at once and gravity is never added here, unlike Unity, which
        /// integrates forces in its physics step and applies gravity itself.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { linearVelocity += Change(force, mode); }
        public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += Change(torque, mode); }
    }

    /// <summary>
    /// Fixed in this stub; in Unity, outside FixedUpdate, it is the measured length of each frame.
    /// </summary>
    public static class Time { public static float deltaTime = 0.02f; }
    public static class Physics { public static Vector3 gravity = new(0, -9.81f, 0); }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Application { public static bool quit; public static void Quit() { quit = true; } }

    public static class Input
    {
        public static HashSet<KeyCode> held = new(), last = new();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        public static int loaded, requested;
        public static Scene GetActiveScene() => new() { buildIndex = loaded };
        public static void LoadScene(int sceneBuildIndex) { requested = sceneBuildIndex; }
    }
}
