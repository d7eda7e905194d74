// Stand-in for the Unity engine: a plain host, not a rebuild. It keeps the objects, calls Awake,
// Start, Update and OnTriggerEnter, runs coroutines and moves rigidbodies on a flat floor; only the
// members that the game's scripts call, plus Host.Step, the frame step, and Host.scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static List<GameObject> objects = new List<GameObject>();
        // The builders that SceneManager.LoadScene runs, by scene index.
        public static List<Action> scenes = new List<Action>();
        static List<(IEnumerator steps, float resumeAt)> routines = new List<(IEnumerator, float)>();

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (Rigidbody body in Active().SelectMany(go => go.components.OfType<Rigidbody>()))
            {
                body.Move(deltaTime);
            }
            foreach (MonoBehaviour behaviour in Active().SelectMany(go => go.components.OfType<MonoBehaviour>()))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                Call(behaviour, "Update");
            }
            foreach (var routine in routines.ToArray())
            {
                if (Time.time >= routine.resumeAt)
                {
                    routines.Remove(routine);
                    Run(routine.steps);
                }
            }
        }

        internal static GameObject[] Active()
        {
            return objects.Where(go => go.activeSelf).ToArray();
        }

        internal static void Call(MonoBehaviour behaviour, string message, params object[] args)
        {
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);
        }

        // Runs a coroutine up to its next yield, then keeps it until its wait is over.
        internal static void Run(IEnumerator steps)
        {
            if (steps.MoveNext())
            {
                // A yielded IEnumerator is not run as a nested coroutine here: the caller simply
                // resumes on the next frame, whereas Unity waits for the nested one to finish.
                routines.Add((steps, Time.time + (steps.Current is WaitForSeconds wait ? wait.seconds : 0)));
            }
        }

        internal static void Clear()
        {
            objects.Clear();
            routines.Clear();
        }
    }

    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity also calls Awake the first time an object is
            // turned on, so Awake never runs for a component added while its object was inactive.
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (active && component is MonoBehaviour behaviour)
            {
                Host.Call(behaviour, "Awake");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array here, whereas Unity throws; results come in
            // creation order.
            return Host.Active().Where(go => go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.Run(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Quaternion rotation
        {
            get { return new Quaternion { eulerAngles = eulerAngles }; }
            set { eulerAngles = value.eulerAngles; }
        }

        // Objects have no parents here, so local and world rotation are the same.
        public Quaternion localRotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public Vector3 forward
        {
            // Only the yaw is used, unlike Unity, whose forward also follows pitch and roll.
            get { return new Vector3(Sin(eulerAngles.y), 0, Cos(eulerAngles.y)); }
        }

        public void Rotate(float x, float y, float z)
        {
            eulerAngles += new Vector3(x, y, z);
        }

        // Turns about the vertical line through point, the only axis that the game uses.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Vector3 offset = position - point;
            position = point + new Vector3(offset.x * Cos(angle) + offset.z * Sin(angle), offset.y, offset.z * Cos(angle) - offset.x * Sin(angle));
            eulerAngles.y += angle;
        }

        public void LookAt(Vector3 target)
        {
            Vector3 to = target - position;
            float degrees = 180 / MathF.PI;
            eulerAngles = new Vector3(-MathF.Atan2(to.y, MathF.Sqrt(to.x * to.x + to.z * to.z)) * degrees, MathF.Atan2(to.x, to.z) * degrees, 0);
        }

        static float Sin(float degrees)
        {
            return MathF.Sin(degrees * MathF.PI / 180);
        }

        static float Cos(float degrees)
        {
            return MathF.Cos(degrees * MathF.PI / 180);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3(0, 0, 0);
        public static readonly Vector3 up = new Vector3(0, 1, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return MathF.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator /(Vector3 a, float d)
        {
            return a * (1 / d);
        }
    }

    // Carries its euler angles only.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Color
    {
        public float a;
    }

    public struct Bounds
    {
        public Vector3 center;
    }

    public class Renderer : Component
    {
        public Bounds bounds
        {
            get { return new Bounds { center = transform.position }; }
        }
    }

    // A box of the given size round its object.
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Contains(Vector3 point)
        {
            Vector3 offset = point - transform.position;
            return Math.Abs(offset.x) <= size.x / 2 && Math.Abs(offset.y) <= size.y / 2 && Math.Abs(offset.z) <= size.z / 2;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public float drag;
        public float angularDrag;
        public bool freezeRotation;
        HashSet<Collider> inside = new HashSet<Collider>();

        public void AddForce(Vector3 force)
        {
            // The whole force goes into velocity at once, as an impulse would; Unity's default
            // force mode scales it by the physics step.
            velocity += force / mass;
        }

        // Slows by drag and moves by velocity, then sends OnTriggerEnter for each trigger entered.
        internal void Move(float deltaTime)
        {
            velocity = velocity * Math.Max(0, 1 - drag * deltaTime);
            transform.position += velocity * deltaTime;
            foreach (Collider trigger in Host.Active().SelectMany(go => go.components.OfType<Collider>()).Where(c => c.isTrigger))
            {
                if (!trigger.Contains(transform.position))
                {
                    inside.Remove(trigger);
                }
                else if (inside.Add(trigger))
                {
                    foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
                    {
                        Host.Call(behaviour, "OnTriggerEnter", trigger);
                    }
                }
            }
        }
    }

    public class Camera : Component
    {
    }

    public class AudioClip : Object
    {
    }

    // Stands in for the speaker: prints the clip's name.
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("error: " + message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
        }
    }

    // Kept in a small text file beside the program, so values carry over from one run to the next.
    public static class PlayerPrefs
    {
        static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            values.Clear();
            File.Delete(path);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            // The old scene is cleared and the new one built at once, whereas in Unity a LoadScene
            // call completes on the next frame.
            Host.Clear();
            Host.scenes[sceneBuildIndex]();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
    }
}
