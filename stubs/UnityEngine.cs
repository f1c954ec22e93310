// Stand-in for the Unity engine, which can't run here: only the members that src/, the example
// and the tests use. No physics, rendering or frame loop: the caller plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Tests for null only; Unity's Object also converts to false once destroyed.
        /// </summary>
        public static implicit operator bool(Object obj) => obj is not null;

        public static T FindObjectOfType<T>() =>
            GameObject.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        readonly List<Component> components = new();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string otherTag) => tag == otherTag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new() { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method on every component that has it, as the engine calls Start or Update.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A component without the method is skipped, and no receiver at all is no error,
                // whereas Unity's SendMessage by default logs an error when nothing receives it.
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class Renderer : Component { public Material material = new(); }
    public class Material : Object { public Color color = Color.white; }

    public class Transform : Component
    {
        readonly List<Transform> children = new();
        public Vector3 position;
        public Quaternion rotation;

        /// <summary>
        /// Only appends to the new parent's list; Unity also removes the child from its old parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Adds to the stored Euler angles with no wrapping, so they can pass 360; Unity's
        /// eulerAngles come back within 0 to 360.
        /// </summary>
        public void Rotate(float x, float y, float z) => rotation.eulerAngles += new Vector3(x, y, z);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public record struct Quaternion(Vector3 eulerAngles);

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color black => new(0, 0, 0, 1);
        public static Color white => new(1, 1, 1, 1);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Time { public static float deltaTime = 0.02f; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        public static string dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new();
        /// <summary>
        /// Held in memory for this process only, while Unity saves PlayerPrefs to disk across runs.
        /// </summary>
        public static int GetInt(string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
    public class Button : MonoBehaviour { public bool interactable = true; }
    public class Image : MonoBehaviour { public Color color = Color.white; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        // Like the engine, drops the objects of the scene that was loaded before.
        public static void LoadScene(string sceneName)
        {
            Debug.Log("LoadScene " + sceneName);
            loadedScene = sceneName;
            GameObject.scene.Clear();
        }
    }
}
