// Plain stand-in for the part of Unity's UnityEngine that the scripts in src/ call, with the
// host's frame loop (Engine) kept as plain as they allow. It is not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        internal virtual bool Alive => !destroyed;

        // A destroyed object tests false
        public static implicit operator bool(Object obj)
        {
            return obj != null && obj.Alive;
        }

        // Carried out at the frame's end
        public static void Destroy(Object obj)
        {
            Engine.destroyQueue.Add(obj);
        }

        // Copies a GameObject, or the GameObject of a component and returns that component of the copy
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            // Only this one object's components are copied, not its children, whereas Unity's
            // Instantiate copies the whole hierarchy.
            GameObject copy = source.Copy(position, rotation);
            return original is GameObject ? copy as T : copy.components[source.components.IndexOf(original as Component)] as T;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        // A prefab is not in the scene: never updated nor found, only copied by Instantiate
        public GameObject(string name = "GameObject", bool prefab = false)
        {
            this.name = name;
            if (!prefab)
            {
                Engine.objects.Add(this);
            }
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // In this stub a tag that is not defined gives null, unlike Unity, which throws.
            return Engine.objects.FirstOrDefault(o => o.tag == tag && !o.destroyed);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // This stub calls only Awake here, whereas Unity also calls OnEnable on an enabled
            // behaviour.
            Engine.Awake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        // Calls the method on every MonoBehaviour of the object, as the physics messages come
        public void SendMessage(string methodName, object value)
        {
            // A component without the method is skipped silently here, whereas Unity's SendMessage
            // by default logs an error when no receiver has it.
            foreach (Component component in components.ToList())
            {
                Engine.Call(component, methodName, value);
            }
        }

        internal GameObject Copy(Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(name) { tag = tag };
            copy.components.Clear();
            foreach (Component component in components)
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            // Fields that pointed at the original or its components point at the copy's
            foreach (Component clone in copy.components)
            {
                for (Type type = clone.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(clone);
                        if (value == this)
                        {
                            field.SetValue(clone, copy);
                        }
                        else if (value is Component other && other.gameObject == this)
                        {
                            field.SetValue(clone, copy.components[components.IndexOf(other)]);
                        }
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component clone in copy.components)
            {
                Engine.Awake(clone);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool Alive => !destroyed && gameObject.Alive;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        private Vector3 localPosition;
        private Transform parentTransform;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // World position here is the parent's position plus the local one, ignoring the
            // parent's rotation and scale, which Unity applies.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // A child keeps its world position, then moves with the parent
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform = value;
                position = world;
            }
        }

        public Vector3 up => rotation * Vector3.up;

        public void Translate(float x, float y, float z)
        {
            position += rotation * new Vector3(x, y, z);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }
    }

    /// <summary>
    /// The host's part of the engine: the scene's objects and the frame loop.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();

        // Starts a run with the scene names in build order and loads the first scene
        public static void Play(string[] buildScenes, string first)
        {
            destroyQueue.Clear();
            Input.Clear();
            Application.isPlaying = true;
            SceneManagement.SceneManager.buildScenes = buildScenes;
            SceneManagement.SceneManager.LoadScene(first);
            SceneManagement.SceneManager.EndFrame();
        }

        // One frame: Start once, Update on enabled behaviours, then Destroy calls and scene load
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled))
            {
                Call(behaviour, "Update", null);
            }
            foreach (Object obj in destroyQueue)
            {
                obj.destroyed = true;
                objects.Remove(obj as GameObject);
            }
            destroyQueue.Clear();
            Input.Clear(false);
            SceneManagement.SceneManager.EndFrame();
        }

        internal static void Awake(Component component)
        {
            if (objects.Contains(component.gameObject))
            {
                Call(component, "Awake", null);
            }
        }

        // Awake, Start, Update and the messages are private in the scripts, so found by name
        internal static void Call(Component component, string name, object value)
        {
            MethodInfo method = component is MonoBehaviour ? component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        A, C, D, E, S, W
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static readonly HashSet<int> clicks = new HashSet<int>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return clicks.Contains(button);
        }

        // The host's side: keys held until released, a key going down and clicks for one frame
        public static void Hold(KeyCode key)
        {
            if (held.Add(key))
            {
                down.Add(key);
            }
        }

        public static void Release(KeyCode key)
        {
            held.Remove(key);
        }

        public static void Click(int button)
        {
            clicks.Add(button);
        }

        internal static void Clear(bool keys = true)
        {
            if (keys)
            {
                held.Clear();
            }
            down.Clear();
            clicks.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static bool isPlaying { get; internal set; }

        // Ends the host's run
        public static void Quit()
        {
            // Here Quit only clears isPlaying, whereas Unity's Quit closes the player and is
            // ignored in the editor.
            isPlaying = false;
        }
    }
}
