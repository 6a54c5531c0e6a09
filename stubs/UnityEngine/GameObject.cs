// Stand-in for the Unity engine: Object and GameObject, and the list of the loaded level's objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>True when the object exists, as in `if (GetComponent(...))`.</summary>
        public static implicit operator bool(Object exists) { return !ReferenceEquals(exists, null); }

        public override string ToString() { return name; }
    }

    /// <summary>
    /// The loaded level's objects and behaviours, in the order they were made; the host clears it to
    /// throw a level away and runs its frames over `behaviours`.
    /// </summary>
    public static class Level
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        public static void Clear()
        {
            objects.Clear();
            behaviours.Clear();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; }
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Add(new Transform());
            Level.objects.Add(this);
        }

        public Transform transform { get { return GetComponent<Transform>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        /// <summary>Active, and so are all its parents.</summary>
        public bool activeInHierarchy {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { activeSelf = value; }

        T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Adds a component with its constructor's defaults, then sends it Awake.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = Add(new T());
            if (component is MonoBehaviour)
                Level.behaviours.Add(component as MonoBehaviour);
            MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (awake != null)
                awake.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() where T : Component { return (T) GetComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }

        /// <summary>The component whose class has this name, or null.</summary>
        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

        public T[] GetComponents<T>() where T : Component
        {
            return components.FindAll(c => c is T).ConvertAll(c => c as T).ToArray();
        }

        /// <summary>The components of type T on this object and on every object below it.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found) where T : Component
        {
            foreach (Component component in components)
                if (component is T)
                    found.Add(component as T);
            foreach (Transform child in transform.children)
                child.gameObject.Collect(found);
        }
    }
}
