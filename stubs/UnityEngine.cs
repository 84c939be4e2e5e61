/*
 * Stand-in for the game engine (UnityEngine): not the engine, only the members that the scripts in
 * src/ call, plus Player, which does the engine player's part for a host (the example, the tests).
 * No renderer, physics, animation or audio. Positions add up through parents; rotation and scale
 * are stored but not applied to children. What a device would show is written to standard output
 * through Debug.Log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // As in the engine, a destroyed object compares equal to null and reads as false.
        public static implicit operator bool(Object value)
        {
            return !IsNull(value);
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private static bool IsNull(Object value)
        {
            return ReferenceEquals(value, null) || value.destroyed;
        }

        public static Object Instantiate(Object original)
        {
            var map = new Dictionary<Object, Object>();
            // Only a GameObject can be copied in this stub; passing a component fails the cast,
            // whereas the engine clones that component's whole object and returns the copied
            // component.
            GameObject copy = CopyTree((GameObject)original, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component component)
                {
                    CopyFields(component, (Component)pair.Value, map);
                }
            }
            copy.name = original.name + "(Clone)";
            if (copy.activeInHierarchy)
            {
                Player.Awaken(copy);
            }
            return copy;
        }

        /// <summary>
        /// The rotation argument is ignored in this stub, unlike the engine, which applies it to
        /// the copy.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            return copy;
        }

        private static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name, (Transform)Activator.CreateInstance(original.transform.GetType()));
            copy.tag = original.tag;
            copy.SetActiveSelf(original.activeSelf);
            copy.transform.Link(parent);
            map[original.transform] = copy.transform;
            foreach (Component component in original.components.Skip(1))
            {
                map[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType(), true));
            }
            foreach (Transform child in original.transform)
            {
                CopyTree(child.gameObject, copy.transform, map);
            }
            map[original] = copy;
            return copy;
        }

        // Copies what the engine would serialize, the public fields; references into the copied
        // hierarchy are pointed at the copies.
        private static void CopyFields(Component original, Component copy, Dictionary<Object, Object> map)
        {
            Func<object, object> remap = value => value is Object o && map.TryGetValue(o, out Object mapped) ? mapped : value;
            for (Type type = original.GetType(); type != typeof(Component); type = type.BaseType)
            {
                // Private fields marked SerializeField are not copied in this stub, though the
                // engine copies them too.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(original);
                    if (value is Object[] array)
                    {
                        var copied = (Object[])array.Clone();
                        for (int i = 0; i < copied.Length; i++)
                        {
                            copied[i] = (Object)remap(copied[i]);
                        }
                        value = copied;
                    }
                    else if (value is UnityEvent unityEvent)
                    {
                        value = unityEvent.Copy(remap);
                    }
                    field.SetValue(copy, remap(value));
                }
            }
        }

        /// <summary>
        /// Destruction here takes effect at once, so the object reads as null on the very next
        /// line, whereas the engine defers it to the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.transform.Link(null);
                foreach (GameObject part in gameObject.Subtree().ToList())
                {
                    part.destroyed = true;
                    part.components.ForEach(component => component.destroyed = true);
                    Player.scene.Remove(part);
                }
                Player.StopCoroutines();
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }

        /// <summary>
        /// The body is empty in this stub, unlike the engine, which keeps the object alive through
        /// scene loads; Player.Unload destroys it along with every other root object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Player.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;
        public string tag = "Untagged";

        public GameObject(string name, params Type[] components)
            : this(name, components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform())
        {
            foreach (Type type in components.Where(t => t != typeof(RectTransform)))
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, Transform transform)
        {
            this.name = name;
            this.transform = transform;
            Attach(transform);
            Player.scene.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            active = value;
            ActiveChanged(wasActive);
        }

        internal void SetActiveSelf(bool value)
        {
            active = value;
        }

        internal void ActiveChanged(bool wasActive)
        {
            if (!wasActive && activeInHierarchy)
            {
                Player.Awaken(this);
            }
            else if (wasActive && !activeInHierarchy)
            {
                Player.StopCoroutines();
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = Attach((Component)Activator.CreateInstance(componentType, true));
            if (activeInHierarchy)
            {
                Player.Awaken(this);
            }
            return component;
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Calls the named method on every script of this object, disabled ones too, while it is active.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (activeInHierarchy)
            {
                // A method that no script defines is skipped without a word here, whereas the
                // engine's default options log an error when nothing receives the message.
                components.OfType<MonoBehaviour>().ToList().ForEach(script => Player.Call(script, methodName, value));
            }
        }

        public static GameObject Find(string name)
        {
            return Player.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal IEnumerable<GameObject> Subtree()
        {
            return new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Subtree()));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 eulerAngles;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting it keeps the world position, as the engine does.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                bool wasActive = gameObject.activeInHierarchy;
                Link(value);
                position = world;
                gameObject.ActiveChanged(wasActive);
            }
        }

        internal void Link(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetAsLastSibling()
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
                parentTransform.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// No check is made that the object is active; the engine refuses to start a coroutine on
        /// an inactive object and logs an error instead.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Player.coroutines.Add(coroutine);
            Player.Step(coroutine);
            return coroutine;
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Player.invocations.Add(new Player.Invocation { owner = this, method = methodName, due = Player.now + time, interval = repeatRate });
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int resumeFrame;
        internal bool stopped;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The engine player's part, for a host: the scene's objects, frames, key presses and the
    /// pointer. A frame runs Start, Update, due coroutines and due repeated invokes, in that order.
    /// </summary>
    public static class Player
    {
        public const float FrameTime = 1f / 64;
        public static Vector3 pointer;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invocations = new List<Invocation>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static double now;
        private static int frame;

        internal class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double due;
            internal float interval;
        }

        /// <summary>The key reads as pressed down in the next frame only.</summary>
        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        public static void Frame(float seconds)
        {
            now += seconds;
            frame++;
            Time.deltaTime = seconds;
            keysDown.UnionWith(pressed);
            pressed.Clear();
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && !script.destroyed && script.isActiveAndEnabled)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && !script.destroyed && script.isActiveAndEnabled)
                {
                    Call(script, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.stopped && frame >= coroutine.resumeFrame && now >= coroutine.resumeAt)
                {
                    Step(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.stopped);
            invocations.RemoveAll(i => i.owner.destroyed);
            foreach (Invocation invocation in invocations.ToList())
            {
                if (invocation.owner.gameObject.activeInHierarchy && now >= invocation.due)
                {
                    invocation.due += invocation.interval;
                    Call(invocation.owner, invocation.method);
                }
            }
            keysDown.Clear();
        }

        /// <summary>Runs frames of FrameTime until the given time has passed.</summary>
        public static void Run(float seconds)
        {
            for (float passed = 0; passed < seconds; passed += FrameTime)
            {
                Frame(FrameTime);
            }
        }

        /// <summary>Destroys every object of the scene, as leaving it would.</summary>
        public static void Unload()
        {
            scene.Where(o => o.transform.parent == null).ToList().ForEach(Object.Destroy);
            coroutines.Clear();
            invocations.Clear();
            pressed.Clear();
        }

        private static List<MonoBehaviour> Scripts()
        {
            return scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        internal static void Awaken(GameObject root)
        {
            foreach (GameObject part in root.Subtree().ToList())
            {
                foreach (MonoBehaviour script in part.components.OfType<MonoBehaviour>().ToList())
                {
                    if (!script.awoken && !script.destroyed && part.activeInHierarchy)
                    {
                        script.awoken = true;
                        Call(script, "Awake");
                    }
                }
            }
        }

        internal static void StopCoroutines()
        {
            foreach (Coroutine coroutine in coroutines)
            {
                coroutine.stopped |= coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy;
            }
        }

        internal static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutine.stopped = true;
                return;
            }
            coroutine.resumeAt = now + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            coroutine.resumeFrame = frame + 1;
        }

        internal static void Call(MonoBehaviour script, string methodName, object value = null)
        {
            (Type, string) key = (script.GetType(), methodName);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                method = methods[key] = key.Item1.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1024;
        public static int height { get; private set; } = 768;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            Debug.Log("[screen] " + width + "x" + height + (fullscreen ? " full screen" : ""));
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return Player.pointer; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Player.keysDown.Contains(key);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            // The process is not ended here: only a line is printed and the quitting event raised,
            // whereas a built engine player exits.
            Debug.Log("[quit]");
            quitting?.Invoke();
        }

        public static void OpenURL(string url)
        {
            // Nothing is opened in this stub; the address is only printed, while the engine hands
            // it to the device's browser or handler.
            Debug.Log("[url] " + url);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, unlike the engine, which saves them to the
        /// device's storage; only ints are kept.
        /// </summary>
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Player.scene.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        /// <summary>Orthographic: the screen's height spans twice orthographicSize around the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 center = transform.position;
            return new Vector3(center.x + (point.x - Screen.width / 2f) * unit, center.y + (point.y - Screen.height / 2f) * unit, center.z + point.z);
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class AudioClip : Object
    {
        /// <summary>A blank clip: only its name is kept.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public float pitch = 1;

        public void PlayOneShot(AudioClip clip)
        {
            // No audio plays in this stub; only the clip's name is printed, while the engine plays
            // the clip once through this source at its volume.
            Debug.Log("[sound] " + clip.name);
        }
    }

    public class Sprite : Object
    {
    }

    public class Animator : Behaviour
    {
    }

    public class Collider2D : Behaviour
    {
    }

    /// <summary>What touched: the host names the other object, as physics would.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }
}

namespace UnityEngine.Advertisements
{
}
