// Stand-in for the Unity engine: what the menu calls, and "engine side" members for the example.
using System.Reflection;

namespace UnityEngine {
    public class GameObject {
        internal readonly List<Component> components = new();
        public GameObject() { AddComponent<Transform>(); }
        public GameObject gameObject => this;
        /// <summary>
        /// Here this is only the object's own flag set by SetActive. In Unity it is also false when
        /// any parent is inactive.
        /// </summary>
        public bool activeInHierarchy { get; private set; } = true;
        public void SetActive(bool value) => activeInHierarchy = value;
        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component {
        public GameObject gameObject { get; internal set; }
        public Transform transform => GetComponent<Transform>();
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component { }
    public class AudioSource : Component { }
    public class Sprite {
        public string name;
    }

    public class MonoBehaviour : Component {
        readonly List<(float due, string method)> invoked = new();
        float time;
        public void Invoke(string methodName, float time) => invoked.Add((this.time + time, methodName));
        // Engine side: runs Start, Update or a click.
        internal void Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
        // Engine side: game time passes; what Invoke made due runs.
        internal void Pass(float seconds) {
            time += seconds;
            foreach (var call in invoked.Where(c => c.due <= time).OrderBy(c => c.due).ToList()) {
                invoked.Remove(call);
                Call(call.method);
            }
        }
    }

    public enum KeyCode { Escape }

    public static class Input {
        internal static KeyCode? held; // engine side
        public static bool GetKey(KeyCode key) => held == key;
    }

    public static class SleepTimeout {
        public const int NeverSleep = -1;
    }

    public static class Screen {
        public static int sleepTimeout { get; set; }
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application {
        internal static bool quit; // engine side
        /// <summary>
        /// Prints the URL and opens nothing, unlike Unity, which opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Open " + url);
        public static void Quit() => quit = true;
    }
}

namespace UnityEngine.UI {
    public class Button : Component { }
    public class Image : Component {
        public Sprite sprite;
    }
}
