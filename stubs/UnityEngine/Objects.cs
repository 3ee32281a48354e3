// A stand-in for the Unity engine, not the engine itself: the objects of a scene and their
// components, with only the members that the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

    public class Object {
        public virtual string name { get; set; }

        // Removes a GameObject from the scene at the end of the step.
        public static void Destroy(Object obj) {
            if (obj is GameObject go) {
                go.destroyed = true;
            }
        }
    }

    public class GameObject : Object {
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        // An active object of exactly that name, else null.
        public static GameObject Find(string name) {
            return Engine.objects.Find(go => go.name == name && go.activeSelf && !go.destroyed);
        }

        public T GetComponent<T>() {
            foreach (Component c in components) {
                if (c is T found) {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>() {
            return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type) {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (activeSelf) {
                Engine.Awake(c);
            }
            return c;
        }

        public void SetActive(bool value) {
            activeSelf = value;
            if (value) {
                components.ForEach(Engine.Awake);
            }
        }

        // Calls the method of that name, private or public, on each component of an active object.
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
            bool received = false;
            if (activeSelf) {
                foreach (Component c in components.ToArray()) {
                    received |= Engine.Call(c, methodName, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver) {
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        // What the engine does for this component each step (fades, play time).
        internal virtual void Tick(float dt) {
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) {
            Engine.StartCoroutine(this, routine);
        }

        public static void print(object message) {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }
}
