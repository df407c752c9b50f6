// Stand-in for Unity's UnityEngine objects: GameObject, Component, MonoBehaviour. Not the engine:
// only what the scripts in src/ call, and AddComponent and GetComponent for the host that builds a
// scene. An object is active by its own flag, as in Unity 3; Find sees active objects only.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public override string ToString()
        {
            return name;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public class GameObject : Object
    {
        public bool active = true;
        public string tag = "Untagged";
        readonly List<Component> components = new List<Component>();

        // A new object belongs to the scene being built or played.
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>().ToList();
        public Transform transform => GetComponent<Transform>();
        public Animation animation => GetComponent<Animation>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();

        public void SetActiveRecursively(bool state)
        {
            foreach (GameObject o in Engine.objects)
            {
                if (o.transform.IsChildOf(transform))
                {
                    o.active = state;
                }
            }
        }

        // Calls every method of that name, public or not, on the object's scripts.
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (MonoBehaviour script in scripts)
            {
                received |= script.Call(methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        // By name, or by a path "a/b/c" of names down the hierarchy; active objects only.
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return Engine.objects.FirstOrDefault(o => o.active && o.Ends(path, path.Length - 1));
        }

        bool Ends(string[] path, int last)
        {
            if (name != path[last])
            {
                return false;
            }
            return last == 0 || (transform.parent != null && transform.parent.gameObject.Ends(path, last - 1));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Animation animation => gameObject.animation;
        public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal bool Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return false;
            }
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
            return true;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
