// Stand-in for the Unity engine's object model (UnityEngine): objects, game objects, components and
// transforms, enough for the game's scripts to run outside Unity. It is not the engine: nothing is
// rendered, there is no frame loop, and the host (the example or a test) calls Start and messages itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public class Object
    {
        private string objectName;
        private bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // Unity's null rules: a destroyed object equals null and is false.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public static void Destroy(Object obj)
        {
            // Destruction takes effect at once and calls no OnDestroy; Unity delays it until after
            // the current frame's update and calls OnDestroy.
            if (obj == null)
                return;
            var gameObject = obj as GameObject;
            var component = obj as Component;
            if (gameObject != null)
            {
                gameObject.SetActive(false);
                gameObject.transform.parent = null;
                foreach (var c in gameObject.transform.AllChildren().SelectMany(t => t.gameObject.components))
                    c.destroyed = c.gameObject.destroyed = true;
            }
            else if (component != null)
                component.gameObject.components.Remove(component);
            obj.destroyed = true;
        }

        // Clones a game object with its components and children; a component gives back the matching
        // component of the clone. Public fields are copied as Unity copies serialized fields, and
        // references inside the cloned hierarchy point at the clones.
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only game objects and components can be cloned here; any other Object, such as a
            // ScriptableObject, throws on this cast, while Unity clones it too.
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var clone = Clone(source, map);
            foreach (var pair in map)
                foreach (var field in Fields(pair.Key.GetType()))
                {
                    var value = field.GetValue(pair.Key) as Object;
                    Object mapped;
                    if (!ReferenceEquals(value, null) && map.TryGetValue(value, out mapped))
                        field.SetValue(pair.Value, mapped);
                }
            clone.name = source.name + "(Clone)";
            foreach (var component in clone.transform.AllChildren().SelectMany(t => t.gameObject.components).ToList())
                GameObject.Call(component, "Awake");
            return (T)map[original];
        }

        private static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name);
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.SetActive(source.activeSelf);
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localScale = source.transform.localScale;
            clone.transform.rotation = source.transform.rotation;
            foreach (var component in source.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)Activator.CreateInstance(component.GetType(), true);
                foreach (var field in Fields(component.GetType()))
                    field.SetValue(copy, field.GetValue(component));
                copy.gameObject = clone;
                clone.components.Add(copy);
                map[component] = copy;
            }
            foreach (Transform child in source.transform)
                Clone(child.gameObject, map).transform.parent = clone.transform;
            return clone;
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance);
        }
    }
#pragma warning restore CS0660, CS0661

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            // Calls OnEnable or OnDisable on every component of every descendant, whatever its own
            // active state or enabled flag; Unity skips inactive children and disabled behaviours.
            foreach (var child in transform.AllChildren())
                foreach (var component in child.gameObject.components.ToList())
                    Call(component, value ? "OnEnable" : "OnDisable");
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (typeof(Component).IsAssignableFrom(required.type) && GetComponent(required.type) == null)
                    AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            // Only Awake is called, even on an inactive object; Unity also calls OnEnable on an
            // active object and holds Awake back until the object is active.
            Call(component, "Awake");
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>(false).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return transform.AllChildren()
                .Where(t => includeInactive || t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
        }

        // Calls the method of that name on every MonoBehaviour of this game object, as Unity does.
        public void SendMessage(string methodName, object value = null)
        {
            // A name no behaviour defines is skipped quietly, where Unity by default logs an error
            // for a message with no receiver.
            foreach (var component in components.OfType<MonoBehaviour>().ToList())
                Call(component, methodName, value);
        }

        internal static void Call(object target, string methodName, object value = null)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                if (method != null)
                {
                    method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
                    return;
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // Keeps the local position, so the world position moves with the new parent;
                // Unity's parent setter keeps the world position and adjusts the local values.
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        // The world position: the parents' positions added up (rotation and scale are not applied).
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        internal IEnumerable<Transform> AllChildren()
        {
            return new[] { this }.Concat(children.ToList().SelectMany(child => child.AllChildren()));
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: changing it calls no OnEnable or OnDisable, which Unity's enabled
        /// property does on an active object.
        /// </summary>
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        // There is no frame loop: the coroutine runs through at once.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
                if (routine.Current is IEnumerator)
                    StartCoroutine((IEnumerator)routine.Current);
        }
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The seconds are ignored, so a coroutine yielding this goes on at once.
        /// </summary>
        public WaitForSeconds(float seconds) { }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var instance = (T)Activator.CreateInstance(typeof(T), true);
            // Only OnEnable is called; Unity calls Awake before OnEnable on a new
            // ScriptableObject.
            GameObject.Call(instance, "OnEnable");
            return instance;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    public static class Application
    {
        // The scripts always run as in play mode here.
        public static bool isPlaying { get { return true; } }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to the process's console output rather than Unity's log.
        /// </summary>
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> states = new List<AnimationState>();

        // Plays the named clip (adding its state the first time) and stops the others.
        public bool Play(string animation)
        {
            var state = states.FirstOrDefault(s => s.name == animation);
            // An unknown name gets a new, empty clip and Play answers true; Unity's Play answers
            // false when the component has no clip of that name.
            if (state == null)
                states.Add(state = new AnimationState { name = animation, clip = new AnimationClip { name = animation } });
            foreach (var other in states)
                other.enabled = false;
            state.enabled = true;
            state.weight = 1;
            return true;
        }

        public bool IsPlaying(string name) { return states.Any(s => s.name == name && s.enabled); }
        public void Stop(string name) { foreach (var s in states.Where(s => s.name == name)) s.enabled = false; }
        public int GetClipCount() { return states.Count; }
        public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
    }

    public class AnimationState
    {
        public string name;
        public bool enabled;
        public float weight;
        public AnimationClip clip;
    }

    public class AnimationClip : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public class Material : Object
    {
        public int renderQueue;
    }

    public class Renderer : Component
    {
        public string sortingLayerName;
        public Material[] materials;
    }

    public class SkinnedMeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public Color startColor;
    }

    public class BoxCollider : Component
    {
        public Vector3 center;
    }

    public class Camera : Behaviour { }
    public class AudioSource : Behaviour { }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert
    {
        public static void IsFalse(bool condition, string message)
        {
            // Fails with InvalidOperationException, not Unity's AssertionException, so code
            // catching the latter will not catch this.
            if (condition)
                throw new InvalidOperationException(message);
        }
    }
}
