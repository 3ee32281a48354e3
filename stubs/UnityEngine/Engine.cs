// A stand-in for the Unity engine, not the engine itself: its frame loop, input, resources and
// scene loading, driven by the host (the example or the tests) instead of a player and a screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

    // The stand-in's own frame loop: each Step is 0.02 s of game time.
    public static class Engine {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static double now;

        class Routine {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }

        // Every object of the scene, active or not.
        public static IReadOnlyList<GameObject> Objects => objects;

        // Start once for new enabled components, FixedUpdate then Update of enabled components of
        // active objects, coroutines, fades and play time, then objects destroyed.
        public static void Step() {
            now += Time.deltaTime;
            foreach (MonoBehaviour b in Live()) {
                if (!b.started) {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            foreach (MonoBehaviour b in Live()) {
                Call(b, "FixedUpdate", null);
            }
            foreach (MonoBehaviour b in Live()) {
                Call(b, "Update", null);
            }
            foreach (Routine r in routines.ToArray()) {
                if (r.owner.gameObject.destroyed || (now >= r.resumeAt - 1e-6 && !Advance(r))) {
                    routines.Remove(r);
                }
            }
            foreach (GameObject go in objects.ToArray()) {
                if (go.activeSelf) {
                    go.components.ForEach(c => c.Tick(Time.deltaTime));
                }
            }
            objects.RemoveAll(go => go.destroyed);
            Input.Clear();
        }

        static IEnumerable<MonoBehaviour> Live() {
            foreach (GameObject go in objects.ToArray()) {
                foreach (Component c in go.components.ToArray()) {
                    if (c is MonoBehaviour b && b.enabled && go.activeSelf && !go.destroyed) {
                        yield return b;
                    }
                }
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
            Routine r = new Routine { owner = owner, body = body };
            if (Advance(r)) {
                routines.Add(r);
            }
        }

        // Runs a coroutine up to its next yield: a WaitForSeconds resumes it when its time has
        // passed, anything else on the next step.
        static bool Advance(Routine r) {
            if (!r.body.MoveNext()) {
                return false;
            }
            r.resumeAt = now + (r.body.Current is WaitForSeconds w ? w.seconds : Time.deltaTime / 2);
            return true;
        }

        internal static void Awake(Component c) {
            if (c is MonoBehaviour b && !b.awoken) {
                b.awoken = true;
                Call(b, "Awake", null);
            }
        }

        // Calls the method of that name, private or public, with value if it takes one.
        internal static bool Call(Component c, string name, object value) {
            foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                int count = m.GetParameters().Length;
                if (m.Name == name && count <= 1) {
                    try {
                        m.Invoke(c, count == 0 ? null : new object[] { value });
                    } catch (TargetInvocationException e) {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return true;
                }
            }
            return false;
        }

        internal static void Clear() {
            objects.ForEach(go => go.destroyed = true);
            objects.Clear();
            routines.Clear();
        }
    }

    public static class Input {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> keys = new HashSet<string>();
        public static int touchCount;

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
        public static bool GetKey(string name) => keys.Contains(name);

        // The host's part: an axis or a key held during the next step only.
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void HoldKey(string name) => keys.Add(name);

        internal static void Clear() {
            axes.Clear();
            keys.Clear();
            touchCount = 0;
        }
    }

    public static class Resources {
        // The game's sound files are not in this repository: a blank clip named after the path.
        public static Object Load(string path) => new AudioClip { name = path };
    }

    public static class Application {
        public static bool isQuitting;

        public static void Quit() => isQuitting = true;
    }

    public class WaitForSeconds {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public class UnityException : Exception {
        public UnityException(string message) : base(message) {
        }
    }

    public enum SendMessageOptions {
        RequireReceiver, DontRequireReceiver
    }
}

namespace UnityEngine.SceneManagement {

    public static class SceneManager {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        // The host's part: how the scene of that name is built.
        public static void Register(string sceneName, Action build) => builders[sceneName] = build;

        // Destroys every object, then builds the scene again.
        public static void LoadScene(string sceneName) {
            Engine.Clear();
            builders[sceneName]();
        }
    }
}
