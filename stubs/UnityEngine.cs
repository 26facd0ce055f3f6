// Stand-in for the game engine's UnityEngine API, which is not on these machines and is not rebuilt:
// only the types and members that src/ and the example call, each doing what the engine does with
// them. Nothing is rendered, simulated or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object, like a missing one, tests false.
        public static implicit operator bool(Object exists)
        {
            return (object)exists != null && !exists.destroyed;
        }

        // Done at the end of the frame.
        public static void Destroy(Object obj)
        {
            Engine.destroys.Add(obj);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unity names the copy with no space before "(Clone)". Unity also copies child objects
            // and calls Awake at once on an active copy. Here only the object's own components are
            // shallow-copied, and Awake waits for the next Engine.Frame.
            var copy = new GameObject(original.name + " (Clone)");
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in original.components)
            {
                var clone = (Component)((Object)component).MemberwiseClone();
                clone.gameObject = copy;
                var behaviour = clone as MonoBehaviour;
                if (behaviour != null)
                {
                    behaviour.awoken = behaviour.started = false;
                }
                copy.components.Add(clone);
            }
            return copy;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }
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
            // The Transform is not put in components, so GetComponent<Transform>() gives null
            // here. In Unity it gives the object's transform.
            transform = new Transform();
            transform.gameObject = this;
            Engine.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            // Only the flag changes here. Unity would also call OnEnable or OnDisable, and would
            // call Awake on first activation.
            active = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public Component AddComponent(Type type)
        {
            // Unity calls Awake during AddComponent when the object is active. Here it runs at the
            // next Engine.Frame.
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        // Calls the method, public or not, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var component in components.ToList())
            {
                var method = Engine.Method(component, methodName, value != null);
                if (method != null)
                {
                    received = true;
                    var parameters = method.GetParameters();
                    object arg = parameters.Length == 0 ? null : value is IConvertible && parameters[0].ParameterType.IsPrimitive ? Convert.ChangeType(value, parameters[0].ParameterType) : value;
                    Engine.Call(component, method, parameters.Length == 0 ? new object[0] : new[] { arg });
                }
            }
            if (!received)
            {
                // Unity reports this through its log as an error. This stub writes it to standard
                // output.
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform parent)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Runs at once up to the first yield, then on from the frame that each wait ends in.
        public void StartCoroutine(IEnumerator routine)
        {
            var running = new Engine.Pending { owner = this, routine = routine };
            Engine.routines.Add(running);
            Engine.Step(running);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Engine.now + time });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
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

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        // The state last played.
        public string state;

        /// <summary>
        /// Any name is stored here. Unity warns about a parameter that the controller lacks and
        /// keeps nothing.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            bools.TryGetValue(name, out value);
            return value;
        }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class AnimationClip : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        // The clips played so far: there is no sound to hear.
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Collider : Component
    {
    }

    public static class ScreenCapture
    {
        // There are no pixels to render: an empty placeholder file of that name.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, new byte[0]);
            Console.WriteLine("Saved screenshot " + filename);
        }
    }

    public static class Time
    {
        /// <summary>
        /// This is always the fixed 1/30 s frame here, whereas Unity's value varies from frame to
        /// frame.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameTime; } }
        public static float time { get { return (float)Engine.now; } }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }

        // Half to even, as the engine rounds.
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    /// <summary>
    /// The stand-in's own frame loop, which the example drives in place of the engine's player.
    /// Frames are a fixed 1/30 s: Awake for each component newly on an active object, then Start,
    /// then Update, then the Invokes and coroutines that are due, then the destroys, then a scene
    /// load asked for in the frame. Statics are never reset, as in the engine.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 30;
        // Waits that end within this of a frame's time end in that frame.
        const double Slack = 1e-4;

        internal class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
        }

        public static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> destroys = new List<Object>();
        internal static List<Pending> invokes = new List<Pending>();
        internal static List<Pending> routines = new List<Pending>();
        internal static double now;
        internal static string sceneName;
        internal static bool loadAsked;
        static int frame;
        static Action build;

        // Starts a new run: the clock at zero and the scene made by build, which runs again at each load.
        public static void Launch(string name, Action build)
        {
            frame = 0;
            now = 0;
            sceneName = name;
            Engine.build = build;
            Load();
        }

        public static void Frame()
        {
            frame++;
            now = frame / 30.0;
            foreach (var behaviour in Behaviours().Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                if (Live(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (var behaviour in Behaviours().Where(b => b.started))
            {
                if (Live(behaviour))
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (var invoke in invokes.Where(i => i.due <= now + Slack).ToList())
            {
                if (invokes.Remove(invoke) && invoke.owner)
                {
                    Send(invoke.owner, invoke.method);
                }
            }
            foreach (var running in routines.Where(r => r.due <= now + Slack).ToList())
            {
                if (routines.Contains(running))
                {
                    Step(running);
                }
            }
            foreach (var obj in destroys.ToList())
            {
                Remove(obj);
            }
            destroys.Clear();
            if (loadAsked)
            {
                Load();
            }
        }

        internal static void Step(Pending running)
        {
            // A coroutine stops with its object.
            if (!running.owner || !running.owner.gameObject.activeInHierarchy || !Next(running))
            {
                routines.Remove(running);
                return;
            }
            var wait = running.routine.Current as WaitForSeconds;
            running.due = now + (wait != null ? wait.seconds : FrameTime);
        }

        static bool Next(Pending running)
        {
            try
            {
                return running.routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return false;
            }
        }

        static void Load()
        {
            loadAsked = false;
            foreach (var obj in scene.ToList())
            {
                Remove(obj);
            }
            scene.Clear();
            destroys.Clear();
            invokes.Clear();
            routines.Clear();
            build();
        }

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            var gameObject = obj as GameObject;
            if (gameObject == null)
            {
                var component = (Component)obj;
                component.gameObject.components.Remove(component);
                return;
            }
            scene.Remove(gameObject);
            gameObject.components.ForEach(c => c.destroyed = true);
            for (int i = gameObject.transform.childCount - 1; i >= 0; i--)
            {
                Remove(gameObject.transform.GetChild(i).gameObject);
            }
            gameObject.transform.SetParent(null);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static void Send(Component component, string methodName)
        {
            var method = Method(component, methodName, false);
            if (method != null)
            {
                Call(component, method, new object[0]);
            }
        }

        internal static MethodInfo Method(Component component, string name, bool withArgument)
        {
            var methods = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return methods.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (withArgument ? 1 : 0))
                ?? methods.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 0);
        }

        // As in the engine, an exception in a script is logged and the frame goes on.
        internal static void Call(Component component, MethodInfo method, object[] args)
        {
            try
            {
                method.Invoke(component, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
