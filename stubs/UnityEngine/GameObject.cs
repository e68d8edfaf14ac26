// Stand-in for Unity's scene objects (UnityEngine.Object, GameObject, MonoBehaviour): what the game's files call,
// and what the host needs to send Awake, Start and Update to every object. Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)");
            foreach (var component in source.components)
            {
                copy.Add((MonoBehaviour)Activator.CreateInstance(component.GetType()));
            }
            return copy;
        }

        // No scene is ever unloaded here.
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object
    {
        // The objects of the scene, oldest first; a loaded prefab is not among them.
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            if (inScene)
            {
                all.Add(this);
            }
        }

        public static GameObject Find(string name)
        {
            return all.LastOrDefault(go => go.name == name);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T();
            Add(component);
            return component;
        }

        internal void Add(MonoBehaviour component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method, public or not, on each component that has it.
        public void SendMessage(string methodName, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethods(flags)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    method.Invoke(component, args);
                }
            }
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }
}
