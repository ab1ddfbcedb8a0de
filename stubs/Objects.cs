// Stand-in for the Unity engine's objects and components (not the engine): GameObjects hold
// components, children hang on Transform, and a clone copies an object with its children. Only
// what the scripts call, plus what a host needs to build a scene. Nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        /// <summary>False when null or destroyed, as in Unity.</summary>
        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        /// <summary>Removes o at the end of the frame, or t seconds of game time later.</summary>
        public static void Destroy(Object o, float t = 0f) => Player.destroys.Add((o, Time.time + t));

        /// <summary>Clones the object of original with its children; the clone's scripts get Main() and Awake() at once.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component) original).gameObject;
            int first = Player.objects.Count;
            var clone = source.Clone();
            clone.name = source.name + "(Clone)";
            clone.transform.Move(position - source.transform.position);
            foreach (var o in Player.objects.Skip(first).ToArray()) Player.Wake(o);
            return original is GameObject ? clone : clone.components[source.components.IndexOf((Component) original)];
        }

        internal Object Copy() => (Object) MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        /// <summary>A new object is in the scene at once; Player.Prefab keeps one out.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public Component AddComponent(Type type) => Attach((Component) Activator.CreateInstance(type));
        public T AddComponent<T>() where T : Component => (T) AddComponent(typeof(T));

        Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public T GetComponent<T>() where T : Component => (T) GetComponent(typeof(T));

        /// <summary>Calls the method of that name on every component that has one.</summary>
        public void SendMessage(string method, SendMessageOptions options)
        {
            foreach (var c in components.ToArray()) Player.Call(c, method);
        }

        internal GameObject Clone()
        {
            var clone = new GameObject(name);
            clone.transform.position = transform.position;
            clone.transform.forward = transform.forward;
            foreach (var c in components.Skip(1))
            {
                var copy = (Component) c.Copy();
                if (copy is Renderer r) r.material = new Material { name = r.material.name, color = r.material.color };
                clone.Attach(copy);
            }
            foreach (var child in transform.children) child.gameObject.Clone().transform.SetParent(clone.transform);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public GUIText guiText => GetComponent<GUIText>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public void SendMessage(string method, SendMessageOptions options) => gameObject.SendMessage(method, options);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3(0f, 0f, 1f);
        public Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition => parent != null ? position - parent.position : position;

        /// <summary>A direct child by name.</summary>
        public Transform Find(string name) => children.FirstOrDefault(c => c && c.name == name);

        public void SetParent(Transform p)
        {
            parent = p;
            p.children.Add(this);
        }

        internal void Move(Vector3 d)
        {
            position += d;
            children.ForEach(c => c.Move(d));
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public void Invoke(string method, float time) => Player.invokes.Add((this, method, Time.time + time));
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Collider : Component
    {
        public float radius = 0.5f;

        /// <summary>Hits when the ray passes within radius of this object.</summary>
        public bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit { collider = this };
            float dx = ray.origin.x - transform.position.x, dy = ray.origin.y - transform.position.y;
            return dx * dx + dy * dy <= radius * radius;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public void AddForce(Vector3 force) => velocity += force;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60f;
        public static Camera main => Player.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>Orthographic, one world unit per pixel, looking along +z.</summary>
        public Ray ScreenPointToRay(Vector3 p) => new Ray(new Vector3(p.x, p.y, transform.position.z), new Vector3(0f, 0f, 1f));
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class GUIText : Component
    {
        public string text = "";
        public Material material = new Material();
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public void PlayOneShot(AudioClip clip) { }
    }

    /// <summary>Plays nothing: bools by name, and a state and transition name that the host or a test sets.</summary>
    public class Animator : Component
    {
        public string state = "BaseLayer.idle", transition = "";
        Dictionary<string, bool> bools;

        public static int StringToHash(string name) => name.Aggregate(17, (h, c) => h * 31 + c);
        public void SetBool(string name, bool value) => (bools ??= new Dictionary<string, bool>())[name] = value;
        public bool GetBool(string name) => bools != null && bools.TryGetValue(name, out var v) && v;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { nameHash = StringToHash(state) };
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layer) => new AnimatorTransitionInfo { name = transition };
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class GUISkin : Object { }
}
