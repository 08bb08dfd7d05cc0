// Stand-in for the Unity engine, which can't run here: only the members the game calls. Host runs
// the frames that the engine's player would.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() => Host.Objects.Where(g => g.activeSelf).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new();
        internal bool awake;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.Objects.Add(this);
        }

        /// <summary>
        /// Unlike Unity, which wakes an object at once on its first activation, here Awake and
        /// OnEnable wait for the next Host.Frame.
        /// </summary>
        public void SetActive(bool value)
        {
            bool changed = value != activeSelf;
            activeSelf = value;
            foreach (Component component in components.Where(c => changed && awake).ToList())
            {
                Host.Send(component, value ? "OnEnable" : "OnDisable");
            }
        }

        /// <summary>
        /// Unlike Unity, which sends Awake at once to a component added to an active object,
        /// nothing is sent here, and one added to an already woken object never gets Awake.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : class => GetComponent<T>()
            ?? transform.children.Where(c => c.gameObject.activeSelf).Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        public static GameObject Find(string name) => Host.Objects.FirstOrDefault(g => g.activeSelf && g.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.components.OfType<T>().ToArray();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Host.Routines.Add((this, routine));
            }
        }
    }

    // The host's side: the scene's objects, one frame, an empty scene.
    public static class Host
    {
        public static readonly List<GameObject> Objects = new();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> Routines = new();

        public static void Frame()
        {
            foreach (GameObject fresh in Objects.Where(g => g.activeSelf && !g.awake).ToList())
            {
                fresh.awake = true;
                fresh.components.ToList().ForEach(c => { Send(c, "Awake"); Send(c, "OnEnable"); });
            }
            List<MonoBehaviour> live = Objects.Where(g => g.activeSelf && g.awake).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            live.Where(b => b.gameObject.activeSelf).ToList().ForEach(b => Send(b, "Update"));
            // Unlike Unity, a yielded WaitForSeconds is not honoured: each routine simply resumes
            // once a frame.
            Routines.RemoveAll(r => !r.owner.gameObject.activeSelf || !r.routine.MoveNext());
        }

        public static void Clear()
        {
            Objects.Clear();
            Routines.Clear();
        }

        internal static void Send(Component component, string message) =>
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal List<Transform> children = new();
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Unlike Unity, this only appends to the new parent's children, and any old parent keeps
        /// the child listed.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Rigidbody : Component
    {
        public void MovePosition(Vector3 position) => transform.position = position;
        public void MoveRotation(Quaternion rotation) => transform.rotation = rotation;
    }

    public class CanvasGroup : Component
    {
        public float alpha;
    }

    public class AudioSource : Component
    {
        public bool mute;
    }

    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1f };
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// A fixed 1/60 s, unlike Unity's measured frame time.
        /// </summary>
        public static float unscaledDeltaTime => 1f / 60f;
    }

    // Kept in PlayerPrefs.txt in the working directory, one key=value a line.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> saved = File.Exists("PlayerPrefs.txt")
            ? File.ReadAllLines("PlayerPrefs.txt").Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new();

        public static int GetInt(string key) => saved.GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
            File.WriteAllLines("PlayerPrefs.txt", saved.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            saved.Clear();
            File.Delete("PlayerPrefs.txt");
        }
    }

    public record WaitForSeconds(float seconds);
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Does nothing, unlike Unity, which loads the scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Events { }
