// Stand-in for the engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Coroutine. Objects live in the engine's world (Engine.cs); a destroyed object is == null and
// false as a bool, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";
        internal bool destroyed;

        internal virtual bool Dead => destroyed;

        public static implicit operator bool(Object o) => !(o is null) && !o.Dead;

        public static bool operator ==(Object a, Object b) =>
            a is null || a.Dead ? b is null || b.Dead : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object o) => Destroy(o, 0f);

        public static void Destroy(Object o, float t)
        {
            if (o) Engine.Destroys.Add((o, Time.time + t));
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            // Activation only wakes components that have not yet had Awake; Unity also calls
            // OnEnable and OnDisable, which this stub never calls.
            if (activeInHierarchy) Wake();
        }

        void Wake()
        {
            foreach (var b in components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) b.Wake();
            foreach (var child in transform.children.ToList()) if (child.gameObject.activeSelf) child.gameObject.Wake();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) b.Wake();
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool answered = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) answered |= b.Call(methodName, value);
            if (!answered && options == SendMessageOptions.RequireReceiver)
                throw new MissingMethodException($"SendMessage {methodName} has no receiver on {name}");
        }

        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Camera camera => GetComponent<Camera>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(o => o.name == name);

        public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal override bool Dead => destroyed || gameObject.Dead;
        public Transform transform => gameObject.transform;

        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            gameObject.SendMessage(methodName, value, options);

        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;
        public Renderer renderer => gameObject.renderer;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Camera camera => gameObject.camera;
        public GUIText guiText => gameObject.guiText;
        public GUITexture guiTexture => gameObject.guiTexture;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void Wake()
        {
            awoken = true;
            Call("Awake");
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            c.Step();
            if (!c.done) Engine.Coroutines.Add(c);
            return c;
        }

        /// Calls the named method, public or not, with value where it takes a parameter; one that
        /// returns IEnumerator is started as a coroutine. False where there is no such method. What
        /// the method throws goes to the log, and the rest goes on.
        internal bool Call(string methodName, object value = null)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return false;
            var ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
                args = new[] { value is IConvertible && ps[0].ParameterType.IsPrimitive ? Convert.ChangeType(value, ps[0].ParameterType) : value };
            try
            {
                if (m.Invoke(this, args) is IEnumerator routine) StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Log(methodName, e.InnerException);
            }
            return true;
        }

        internal void Log(string methodName, Exception e) => Console.Error.WriteLine($"{GetType().Name}.{methodName}: {e.Message}");
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        object wait;
        int frame;
        float resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>
        /// Yielding anything other than WaitForSeconds or a Coroutine, null included, resumes in
        /// the next frame; Unity gives WaitForEndOfFrame and WaitForFixedUpdate their own timing.
        /// </summary>
        internal bool Ready => wait is WaitForSeconds ? Time.time >= resumeAt : wait is Coroutine c ? c.done : Engine.FrameCount > frame;

        /// A step that throws goes to the log and ends the coroutine.
        internal void Step()
        {
            try
            {
                done = !routine.MoveNext();
            }
            catch (Exception e)
            {
                owner.Log(routine.GetType().Name, e);
                done = true;
            }
            if (done) return;
            wait = routine.Current;
            frame = Engine.FrameCount;
            if (wait is WaitForSeconds w) resumeAt = Time.time + w.seconds;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
