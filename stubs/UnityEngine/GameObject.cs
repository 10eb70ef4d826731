// Stand-in for Unity's engine: objects, components and their lifecycle, as the game's scripts use
// them. It plays Unity's part as DESIGN.md says; it is not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Immediate here: OnDisable (if enabled), then OnDestroy (if awoken).
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                foreach (Component component in gameObject.components.ToArray())
                    gameObject.Remove(component);
            }
            else
            {
                ((Component)obj).gameObject.Remove((Component)obj);
            }
        }

        /// <summary>
        /// One scene plays here and nothing unloads it, so every object already outlives a load.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Vector3 localPosition { get; set; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private readonly HashSet<Component> awoken = new HashSet<Component>();
        private readonly HashSet<Component> enabledNow = new HashSet<Component>();

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        /// <summary>
        /// On an active object: Awake, then OnEnable if the object is still active. On an inactive
        /// one both wait for its first SetActive(true).
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf)
                Wake(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (Component component in components.ToArray())
            {
                // A callback may have switched the object again; that call has done the rest.
                if (activeSelf != value)
                    return;
                if (value)
                    Wake(component);
                else if (enabledNow.Remove(component))
                    Call(component, "OnDisable", null);
            }
        }

        /// <summary>
        /// The host's call: Start, Update, OnApplicationPause, OnApplicationFocus. Active objects only.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeSelf)
                return;
            foreach (Component component in components.ToArray())
                Call(component, methodName, value);
        }

        internal void Remove(Component component)
        {
            components.Remove(component);
            if (enabledNow.Remove(component))
                Call(component, "OnDisable", null);
            if (awoken.Remove(component))
                Call(component, "OnDestroy", null);
        }

        private void Wake(Component component)
        {
            if (awoken.Add(component))
                Call(component, "Awake", null);
            if (activeSelf && enabledNow.Add(component))
                Call(component, "OnEnable", null);
        }

        /// <summary>
        /// Callbacks are found by name, private ones and those of base classes included.
        /// </summary>
        private static void Call(Component component, string methodName, object value)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, flags);
                if (method != null)
                {
                    object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }
    }
}
