// A plain stand-in for the Unity engine, not Unity itself: the members that src/ calls, and the
// host's part (objects, the frame, one frame's input) that example/Program.cs drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class SerializeField : Attribute { }
    public class WaitForEndOfFrame { }
    public enum KeyCode { Escape }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Bounds { public Vector3 min, max; }

    public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max); }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// Each frame is a fixed sixtieth of a second scaled by timeScale, unlike Unity, which
        /// measures how long the frame took.
        /// </summary>
        public static float deltaTime => timeScale / 60f;
    }

    public static class Screen { public const int width = 1920, height = 1080; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        public static bool quit;
        public static void Quit() => quit = true;
    }

    public static class Input
    {
        public static KeyCode? keyDown;
        public static bool mouseDown;
        public static float scroll;
        public static Vector3 mousePosition;
        public static bool GetKeyDown(KeyCode key) => keyDown == key;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scroll : 0f;
    }

    public class Object
    {
        /// <summary>
        /// Removes the object from the scene list at once, while Unity destroys it only after the
        /// current frame's updates.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new();
        public string name, tag;
        public GameObject parent;
        public Transform transform = new();
        internal List<Component> components = new();
        bool active = true;

        public GameObject(string name, GameObject parent = null, string tag = null)
        {
            (this.name, this.parent, this.tag) = (name, parent, tag);
            scene.Add(this);
        }
        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);
        public void SetActive(bool value) => active = value;
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        // Calls the method of that name, public or private, on each of its scripts.
        public void SendMessage(string methodName, params object[] args)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
            {
                script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
        public float angle; // about z, in degrees
        /// <summary>
        /// Only the z part is added to the angle, unlike Unity, which rotates about all three axes.
        /// </summary>
        public void Rotate(Vector3 eulers) => angle += eulers.z;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class MonoBehaviour : Component
    {
        internal List<IEnumerator> routines = new();
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add(routine);
            }
        }
    }

    public class SpriteRenderer : Component
    {
        public Vector3 size;
        public Bounds bounds => new Bounds { min = Corner(-0.5f), max = Corner(0.5f) };
        Vector3 Corner(float side) => new Vector3(transform.position.x + size.x * side, transform.position.y + size.y * side, transform.position.z);
    }

    public class Collider2D : Component
    {
        public Vector3 size;
        public bool isTrigger;
        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            // Boxes are compared along the axes, ignoring the angle, unlike Unity's box colliders,
            // which turn with the object.
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    public class Camera : Component
    {
        public static Camera main;
        public float orthographicSize;
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 p = transform.position;
            // The given z is ignored and the camera's z returned, while Unity takes that z as the
            // distance in front of the camera; the screen is always 1920 by 1080 here.
            return new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z);
        }
    }

    // The host's part: the frame, and the scene load at its end.
    public static class Host
    {
        static List<(Collider2D, Collider2D)> touching = new();

        static List<GameObject> Active() => GameObject.scene.Where(o => o.activeInHierarchy).ToList();

        public static void Frame()
        {
            Active().ForEach(o => o.SendMessage("Update"));
            Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList().ForEach(s => s.routines.RemoveAll(r => !r.MoveNext()));
            List<Collider2D> colliders = GameObject.scene.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            List<(Collider2D, Collider2D)> now = colliders.SelectMany((a, i) => colliders.Skip(i + 1).Where(b => (a.isTrigger || b.isTrigger) && a.Overlaps(b)).Select(b => (a, b))).ToList();
            foreach ((Collider2D a, Collider2D b) in now.Except(touching))
            {
                a.gameObject.SendMessage("OnTriggerEnter2D", b);
                b.gameObject.SendMessage("OnTriggerEnter2D", a);
            }
            touching = now;
            Load();
            (Input.keyDown, Input.mouseDown, Input.scroll) = (null, false, 0f);
        }

        public static void Load()
        {
            if (SceneManager.next != null)
            {
                GameObject.scene.Clear();
                (SceneManager.active, SceneManager.next) = (SceneManager.next, null);
                SceneManager.build(SceneManager.active);
                Active().ForEach(o => o.SendMessage("Start"));
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static Action<string> build; // the host's: makes the named scene's objects
        internal static string active, next;
        public static Scene GetActiveScene() => new Scene { name = active };
        public static void LoadScene(string sceneName) => next = sceneName;
    }
}

namespace UnityEngine.Rendering { }
